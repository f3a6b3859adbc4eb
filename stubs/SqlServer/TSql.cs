// Stand-in for SQL Server: splits T-SQL into batches and statements and rewrites the few parts
// that SQLite doesn't read.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServer
{
	/// <summary>
	/// Cuts a batch into statements at a semicolon, or where a line starts with a statement keyword
	/// unless the text before it ends in a set operator; SkipQuoted hides quoted or bracketed text
	/// from this cut, and the depth count hides nested parentheses. Rewrite then swaps T-SQL forms
	/// for SQLite ones by text, repeating the CONVERT and TOP rewrites until none match.
	/// </summary>
	public static class TSql
	{
		private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
		private static readonly Regex StatementStart = new Regex(@"\G(SELECT|INSERT|UPDATE|DELETE|EXEC|EXECUTE|CREATE)\b", Options);
		private static readonly Regex SetOperator = new Regex(@"\b(UNION|ALL|EXCEPT|INTERSECT)\s*$", Options);
		private static readonly Regex Top = new Regex(@"\bTOP\s*(?:\(\s*(?<n>[^()]+?)\s*\)|(?<n>\d+|@\w+))", Options);
		private static readonly Regex Convert = new Regex(@"\bCONVERT\s*\(", Options);

		/// <summary>The batches of a script, which GO lines separate as sqlcmd reads them.</summary>
		public static IEnumerable<string> Batches(string script)
		{
			return Regex.Split(script, @"^\s*GO\s*$", Options | RegexOptions.Multiline).Where(b => b.Trim().Length > 0);
		}

		/// <summary>
		/// T-SQL needs no semicolons: a statement also ends where a line starts with the keyword of
		/// the next one, outside parentheses.
		/// </summary>
		public static List<string> Statements(string sql)
		{
			var statements = new List<string>();
			int depth = 0, start = 0;
			for (int i = 0; i < sql.Length; i++)
			{
				char c = sql[i];
				if (c == '\'' || c == '[') i = SkipQuoted(sql, i);
				else if (c == '(') depth++;
				else if (c == ')') depth--;
				else if (depth == 0 && (c == ';' || (i > 0 && sql[i - 1] == '\n' && StatementStart.IsMatch(sql, i) && !SetOperator.IsMatch(sql.Substring(start, i - start)))))
				{
					Add(statements, sql.Substring(start, i - start));
					start = c == ';' ? i + 1 : i;
				}
			}
			Add(statements, sql.Substring(start));
			return statements;
		}

		/// <summary>Rewrites one statement into SQLite's dialect.</summary>
		public static string Rewrite(string sql)
		{
			sql = Regex.Replace(sql, @"(?<![\w'])N'", "'", Options);
			sql = Regex.Replace(sql, @"(\[dbo\]|\bdbo)\.", string.Empty, Options);
			sql = Regex.Replace(sql, @"\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", Options);
			// SQL Server's NEWID() gives a uniqueidentifier, but SQLite's random() gives a 64-bit
			// signed integer.
			sql = Regex.Replace(sql, @"\bNEWID\s*\(\s*\)", "random()", Options);
			Match match;
			while ((match = Convert.Match(sql)).Success)
			{
				int open = match.Index + match.Length, comma = Find(sql, open, ','), close = Find(sql, open, ')');
				string type = sql.Substring(open, comma - open);
				sql = sql.Substring(0, match.Index) + "CAST(" + sql.Substring(comma + 1, close - comma - 1) + " AS " + SqliteType(type) + ")" + sql.Substring(close + 1);
			}
			while ((match = Top.Match(sql)).Success)
			{
				int end = Find(sql, match.Index + match.Length, ')');
				if (end < 0) end = sql.Length;
				int from = match.Index + match.Length;
				sql = sql.Substring(0, match.Index) + sql.Substring(from, end - from).TrimEnd() + " LIMIT " + match.Groups["n"].Value + sql.Substring(end);
			}
			sql = Regex.Replace(sql, @"\bINT\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", "INTEGER", Options);
			return Regex.Replace(sql, @"\bNVARCHAR\s*\(\s*MAX\s*\)", "NTEXT", Options);
		}

		/// <summary>The index of c outside quotes and nested parentheses, from start on; -1 when it isn't there.</summary>
		private static int Find(string sql, int start, char c)
		{
			int depth = 0;
			for (int i = start; i < sql.Length; i++)
			{
				if (sql[i] == c && depth == 0) return i;
				if (sql[i] == '\'' || sql[i] == '[') i = SkipQuoted(sql, i);
				else if (sql[i] == '(') depth++;
				else if (sql[i] == ')') depth--;
			}
			return -1;
		}

		private static string SqliteType(string type)
		{
			type = type.Trim().ToUpperInvariant();
			if (type.Contains("CHAR") || type.Contains("TEXT") || type.Contains("DATE")) return "TEXT";
			return type.Contains("INT") || type.StartsWith("BIT") ? "INTEGER" : "REAL";
		}

		private static int SkipQuoted(string sql, int start)
		{
			char close = sql[start] == '[' ? ']' : '\'';
			for (int i = start + 1; i < sql.Length; i++)
			{
				if (sql[i] != close) continue;
				if (i + 1 < sql.Length && sql[i + 1] == close) i++;
				else return i;
			}
			return sql.Length;
		}

		private static void Add(List<string> statements, string statement)
		{
			if (statement.Trim().Length > 0) statements.Add(statement.Trim());
		}
	}
}
