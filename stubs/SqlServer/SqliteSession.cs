// Stand-in for SQL Server: one client's session on one database, the SQLite file DATABASE.db,
// running the client's T-SQL there and writing the answers as TDS tokens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
	public class SqliteSession : IDisposable
	{
		private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant;
		private static readonly Regex CreateProcedure = new Regex(@"^\s*CREATE\s+PROC(?:EDURE)?\s+(?:\[?dbo\]?\.)?\[?(?<name>\w+)\]?(?<parameters>.*?)\bAS\b(?<body>.*)$", Options);
		private static readonly Regex Exec = new Regex(@"^EXEC(?:UTE)?\s+(?:(?<status>@\w+)\s*=\s*)?(?:\[?dbo\]?\.)?\[?(?<name>\w+)\]?(?<arguments>.*)$", Options);
		private static readonly Regex Argument = new Regex(@"(?<formal>@\w+)\s*=\s*(?<actual>@\w+)", Options);

		private readonly SqliteConnection _connection;

		public SqliteSession(string dataFolder, string database)
		{
			_connection = new SqliteConnection("Data Source=" + Path.Combine(dataFolder, database + ".db"));
			_connection.Open();
			using (var pragma = new SqliteCommand("PRAGMA busy_timeout = 30000", _connection))
			{
				pragma.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Runs a batch statement by statement; each ends in doneToken (DONE in a batch, DONEINPROC
		/// in an RPC). An error ends the batch with an ERROR token.
		/// </summary>
		public void Execute(string sql, IDictionary<string, object> parameters, TdsWriter writer, byte doneToken)
		{
			try
			{
				Match procedure = CreateProcedure.Match(sql);
				if (procedure.Success)
				{
					StoreProcedure(procedure);
					writer.Done(doneToken, TdsWriter.DoneMore, 0, 0);
					return;
				}
				foreach (string statement in TSql.Statements(sql))
				{
					Match exec = Exec.Match(statement);
					if (exec.Success) RunProcedure(exec, parameters, writer, doneToken);
					else Run(TSql.Rewrite(statement), parameters, writer, doneToken);
				}
			}
			catch (Exception e) when (e is SqliteException || e is NotSupportedException || e is KeyNotFoundException)
			{
				writer.Error(e.Message);
				writer.Done(doneToken, TdsWriter.DoneError | TdsWriter.DoneMore, 0, 0);
			}
		}

		/// <summary>CREATE PROCEDURE keeps the procedure's parameters and body in the database file.</summary>
		private void StoreProcedure(Match procedure)
		{
			string parameters = string.Join(",", Regex.Matches(procedure.Groups["parameters"].Value, @"@\w+").Cast<Match>().Select(m => m.Value));
			var values = new Dictionary<string, object> { { "@name", procedure.Groups["name"].Value }, { "@parameters", parameters }, { "@body", procedure.Groups["body"].Value } };
			var writer = new TdsWriter();
			Run("CREATE TABLE IF NOT EXISTS stand_in_procedures (name TEXT PRIMARY KEY, parameters TEXT, body TEXT)", values, writer, 0);
			Run("INSERT INTO stand_in_procedures (name, parameters, body) VALUES (@name, @parameters, @body)", values, writer, 0);
		}

		/// <summary>
		/// EXEC [@status =] procedure @parameter = @value, ...: runs the stored body with its parameters
		/// bound; the status variable gets the return status, 0.
		/// </summary>
		private void RunProcedure(Match exec, IDictionary<string, object> parameters, TdsWriter writer, byte doneToken)
		{
			string name = exec.Groups["name"].Value, declared, body;
			using (var command = new SqliteCommand("SELECT parameters, body FROM stand_in_procedures WHERE name = @name", _connection))
			{
				command.Parameters.AddWithValue("@name", name);
				using (SqliteDataReader reader = command.ExecuteReader())
				{
					if (!reader.Read()) throw new KeyNotFoundException("Could not find stored procedure '" + name + "'.");
					declared = reader.GetString(0);
					body = reader.GetString(1);
				}
			}
			var arguments = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			foreach (string parameter in declared.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				arguments[parameter] = DBNull.Value;
			}
			foreach (Match argument in Argument.Matches(exec.Groups["arguments"].Value))
			{
				arguments[argument.Groups["formal"].Value] = parameters[argument.Groups["actual"].Value];
			}
			foreach (string statement in TSql.Statements(body))
			{
				Run(TSql.Rewrite(statement), arguments, writer, doneToken);
			}
			if (exec.Groups["status"].Success) parameters[exec.Groups["status"].Value] = 0L;
			writer.Done(doneToken, TdsWriter.DoneMore, 0, 0);
		}

		private void Run(string sql, IDictionary<string, object> parameters, TdsWriter writer, byte doneToken)
		{
			using (var command = new SqliteCommand(sql, _connection))
			{
				foreach (var parameter in parameters.Where(p => Regex.IsMatch(sql, Regex.Escape(p.Key) + @"\b")))
				{
					command.Parameters.AddWithValue(parameter.Key, parameter.Value);
				}
				using (SqliteDataReader reader = command.ExecuteReader())
				{
					if (reader.FieldCount == 0)
					{
						writer.Done(doneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, 0, Math.Max(reader.RecordsAffected, 0));
						return;
					}
					var rows = new List<object[]>();
					while (reader.Read())
					{
						var row = new object[reader.FieldCount];
						reader.GetValues(row);
						rows.Add(row);
					}
					var columns = Enumerable.Range(0, reader.FieldCount)
						.Select(i => Column.ForDeclared(reader.GetName(i), reader.GetDataTypeName(i), rows, i)).ToList();
					writer.ColumnMetadata(columns);
					foreach (object[] row in rows)
					{
						writer.Row(columns, row);
					}
					writer.Done(doneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, 0xC1, rows.Count);
				}
			}
		}

		/// <summary>BEGIN, COMMIT or ROLLBACK; false, with an ERROR token written, when SQLite refuses it.</summary>
		public bool Transaction(string statement, TdsWriter writer)
		{
			try
			{
				using (var command = new SqliteCommand(statement, _connection))
				{
					command.ExecuteNonQuery();
				}
				return true;
			}
			catch (SqliteException e)
			{
				writer.Error(e.Message);
				return false;
			}
		}

		public void Dispose()
		{
			_connection.Dispose();
		}
	}
}
