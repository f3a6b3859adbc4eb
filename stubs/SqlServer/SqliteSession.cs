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
				foreach (string statement in TSql.Statements(sql))
				{
					Run(TSql.Rewrite(statement), parameters, writer, doneToken);
				}
			}
			catch (Exception e) when (e is SqliteException || e is NotSupportedException)
			{
				writer.Error(e.Message);
				writer.Done(doneToken, TdsWriter.DoneError | TdsWriter.DoneMore, 0, 0);
			}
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
