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
		private static readonly Regex BulkMetadata = new Regex(@"^\s*select\s+@@trancount;\s*SET\s+FMTONLY\s+ON\s+select\s+\*\s+from\s+(?<table>.+?)\s+SET\s+FMTONLY\s+OFF\s+exec\s+\S*sp_tablecollations_\d+\s+N'.*'\s*$", Options);
		private static readonly Regex InsertBulk = new Regex(@"^\s*insert\s+bulk\s+(?<table>\S+)\s*\((?<columns>.*)\)", Options);
		private static readonly Regex BulkColumn = new Regex(@"(?<name>\[(?:[^\]]|\]\])+\])\s+\w+", Options);
		private static readonly Regex Argument = new Regex(@"(?<formal>@\w+)\s*=\s*(?<actual>@\w+)", Options);

		private readonly SqliteConnection _connection;
		private string _bulkInsert;
		private bool _inTransaction;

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
				Match match;
				// Procedures are kept as text in a stand_in_procedures table of the SQLite file,
				// which queries on that database can see, rather than in SQL Server's catalog.
				if ((match = CreateProcedure.Match(sql)).Success)
				{
					StoreProcedure(match);
					writer.Done(doneToken, TdsWriter.DoneMore, 0, 0);
					return;
				}
				if ((match = BulkMetadata.Match(sql)).Success)
				{
					WriteBulkMetadata(match.Groups["table"].Value, writer, doneToken);
					return;
				}
				if ((match = InsertBulk.Match(sql)).Success)
				{
					var names = BulkColumn.Matches(match.Groups["columns"].Value).Cast<Match>().Select(m => m.Groups["name"].Value).ToList();
					_bulkInsert = "INSERT INTO " + TSql.Rewrite(match.Groups["table"].Value) + " (" + string.Join(", ", names)
						+ ") VALUES (" + string.Join(", ", names.Select((name, i) => "@c" + i)) + ")";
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
			catch (Exception e) when (e is SqliteException || e is KeyNotFoundException)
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
			// Only arguments written as @parameter = @variable are bound. A literal or positional
			// argument is ignored and its parameter stays NULL, where SQL Server would pass the
			// value.
			foreach (Match argument in Argument.Matches(exec.Groups["arguments"].Value))
			{
				arguments[argument.Groups["formal"].Value] = parameters[argument.Groups["actual"].Value];
			}
			foreach (string statement in TSql.Statements(body))
			{
				Run(TSql.Rewrite(statement), arguments, writer, doneToken);
			}
			// The status is always 0, whatever the body does, where SQL Server gives the
			// procedure's RETURN value.
			if (exec.Groups["status"].Success) parameters[exec.Groups["status"].Value] = 0L;
			writer.Done(doneToken, TdsWriter.DoneMore, 0, 0);
		}

		/// <summary>Runs one SQLite statement; the columns of its result, or null when it has none.</summary>
		private List<Column> Run(string sql, IDictionary<string, object> parameters, TdsWriter writer, byte doneToken)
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
						return null;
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
					Write(columns, rows, writer, doneToken);
					return columns;
				}
			}
		}

		private static void Write(List<Column> columns, List<object[]> rows, TdsWriter writer, byte doneToken)
		{
			writer.ColumnMetadata(columns);
			foreach (object[] row in rows)
			{
				writer.Row(columns, row);
			}
			writer.Done(doneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, 0xC1, rows.Count);
		}

		/// <summary>
		/// What SqlBulkCopy asks first: the transaction count, the table's columns without rows,
		/// and each column's collation.
		/// </summary>
		private void WriteBulkMetadata(string table, TdsWriter writer, byte doneToken)
		{
			var transactionCount = new List<object[]> { new object[] { _inTransaction ? 1L : 0L } };
			Write(new List<Column> { Column.ForValues(string.Empty, transactionCount, 0) }, transactionCount, writer, doneToken);
			List<Column> columns = Run(TSql.Rewrite("SELECT * FROM " + table + " WHERE 0 = 1"), new Dictionary<string, object>(), writer, doneToken);
			// Every column, numeric or text, gets the same collation here, where SQL Server gives
			// NULL for columns that hold no text.
			var collations = columns.Select((column, i) => new object[] { i + 1L, column.Name, DBNull.Value, "SQL_Latin1_General_CP1_CI_AS" }).ToList();
			var names = new[] { "colid", "name", "tds_collation_100", "collation_name" };
			Write(names.Select((name, i) => Column.ForValues(name, collations, i)).ToList(), collations, writer, doneToken);
		}

		/// <summary>A BulkLoad message after insert bulk: COLMETADATA, then ROW tokens, stored in the table.</summary>
		public void BulkLoad(TdsReader reader, TdsWriter writer)
		{
			reader.Byte();
			var types = new List<(byte type, int length, int scale)>();
			for (int count = reader.UShort(); types.Count < count; )
			{
				reader.Int();
				reader.UShort();
				types.Add(reader.TypeInfo());
				reader.BVarChar();
			}
			int rows = 0;
			try
			{
				using (var command = new SqliteCommand(_bulkInsert, _connection))
				{
					while (reader.Byte() == 0xD1)
					{
						command.Parameters.Clear();
						for (int i = 0; i < types.Count; i++)
						{
							command.Parameters.AddWithValue("@c" + i, reader.Value(types[i]));
						}
						rows += command.ExecuteNonQuery();
					}
				}
			}
			catch (SqliteException e)
			{
				writer.Error(e.Message);
				writer.Done(TdsWriter.DoneToken, TdsWriter.DoneError, 0, rows);
				return;
			}
			writer.Done(TdsWriter.DoneToken, TdsWriter.DoneCount, 0, rows);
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
				// A second BEGIN inside a transaction fails in SQLite and comes back as an error,
				// where SQL Server nests it and raises @@trancount.
				_inTransaction = statement == "BEGIN";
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
