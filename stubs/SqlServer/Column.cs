// Stand-in for SQL Server: a result column, its type on the wire and the encoding of its values.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
	public enum WireType { Int, BigInt, Bit, Float, DateTime, SmallDateTime, Decimal, NVarChar, NVarCharMax }

	public class Column
	{
		public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
		private static readonly DateTime BaseDate = new DateTime(1900, 1, 1);

		public string Name { get; private set; }
		public WireType Type { get; private set; }
		public byte Precision { get; private set; }
		public byte Scale { get; private set; }
		/// <summary>Nullable, read/write.</summary>
		public ushort Flags { get { return 0x0005; } }

		/// <summary>The wire type follows the column's declared T-SQL type; an expression goes by its values.</summary>
		public static Column ForDeclared(string name, string declared, List<object[]> rows, int index)
		{
			Match type = Regex.Match(declared ?? string.Empty, @"^\s*(\w+)\s*(?:\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\))?");
			var column = new Column { Name = name };
			switch (type.Groups[1].Value.ToUpperInvariant())
			{
				// SMALLINT and TINYINT go out as a 4-byte int here; SQL Server sends them with
				// lengths 2 and 1.
				case "INT": case "INTEGER": case "SMALLINT": case "TINYINT": column.Type = WireType.Int; break;
				case "BIGINT": column.Type = WireType.BigInt; break;
				case "BIT": column.Type = WireType.Bit; break;
				// REAL goes out as an 8-byte float here, where SQL Server sends it as a 4-byte
				// one.
				case "FLOAT": case "REAL": case "DOUBLE": column.Type = WireType.Float; break;
				case "DATETIME": column.Type = WireType.DateTime; break;
				case "SMALLDATETIME": column.Type = WireType.SmallDateTime; break;
				case "DECIMAL": case "NUMERIC":
					column.Type = WireType.Decimal;
					column.Precision = byte.Parse(type.Groups[2].Success ? type.Groups[2].Value : "18");
					column.Scale = byte.Parse(type.Groups[3].Success ? type.Groups[3].Value : "0");
					break;
				// TEXT and NTEXT are sent as nvarchar(max), and CHAR, VARCHAR and NCHAR as
				// nvarchar. The client therefore sees Unicode types where SQL Server keeps the
				// declared ones.
				case "NTEXT": case "TEXT": column.Type = WireType.NVarCharMax; break;
				case "NVARCHAR": case "VARCHAR": case "NCHAR": case "CHAR": column.Type = WireType.NVarChar; break;
				default: return ForValues(name, rows, index);
			}
			return column;
		}

		/// <summary>An int when every value is a whole number that fits, else by the values' kind.</summary>
		public static Column ForValues(string name, List<object[]> rows, int index)
		{
			var values = rows.Select(r => r[index]).Where(v => v != null && !(v is DBNull)).ToList();
			var column = new Column { Name = name, Type = WireType.Int };
			if (values.Any(v => v is string))
				column.Type = values.Any(v => v is string && ((string)v).Length > 4000) ? WireType.NVarCharMax : WireType.NVarChar;
			else if (values.Any(v => v is DateTime))
				column.Type = WireType.DateTime;
			else if (values.Any(v => v is double || v is float || v is decimal))
				column.Type = WireType.Float;
			else if (values.Any(v => Convert.ToInt64(v) > int.MaxValue || Convert.ToInt64(v) < int.MinValue))
				column.Type = WireType.BigInt;
			return column;
		}

		public void WriteTypeInfo(TdsWriter writer)
		{
			switch (Type)
			{
				case WireType.Int: writer.Byte(0x26); writer.Byte(4); break;
				case WireType.BigInt: writer.Byte(0x26); writer.Byte(8); break;
				case WireType.Bit: writer.Byte(0x68); writer.Byte(1); break;
				case WireType.Float: writer.Byte(0x6D); writer.Byte(8); break;
				case WireType.DateTime: writer.Byte(0x6F); writer.Byte(8); break;
				case WireType.SmallDateTime: writer.Byte(0x6F); writer.Byte(4); break;
				// The value length is always 17 here, where SQL Server sends 5, 9, 13 or 17
				// according to the precision.
				case WireType.Decimal: writer.Byte(0x6A); writer.Byte(17); writer.Byte(Precision); writer.Byte(Scale); break;
				default:
					writer.Byte(0xE7); writer.UShort(Type == WireType.NVarChar ? 8000 : 0xFFFF);
					writer.Bytes(TdsWriter.Collation);
					break;
			}
		}

		public void WriteValue(TdsWriter writer, object value)
		{
			if (value == null || value is DBNull)
			{
				if (Type == WireType.NVarChar) writer.UShort(0xFFFF);
				else if (Type == WireType.NVarCharMax) writer.Long(-1);
				else writer.Byte(0);
				return;
			}
			switch (Type)
			{
				case WireType.Int: writer.Byte(4); writer.Int(Convert.ToInt32(value)); break;
				case WireType.BigInt: writer.Byte(8); writer.Long(Convert.ToInt64(value)); break;
				case WireType.Bit: writer.Byte(1); writer.Byte(Convert.ToBoolean(value) ? 1 : 0); break;
				case WireType.Float: writer.Byte(8); writer.Bytes(BitConverter.GetBytes(Convert.ToDouble(value))); break;
				case WireType.DateTime:
				{
					DateTime date = ToDateTime(value);
					long ticks = (long)Math.Round(date.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
					writer.Byte(8); writer.Int((date.Date - BaseDate).Days); writer.Int((int)ticks);
					break;
				}
				case WireType.SmallDateTime:
				{
					DateTime date = ToDateTime(value);
					writer.Byte(4); writer.UShort((date.Date - BaseDate).Days); writer.UShort((int)Math.Round(date.TimeOfDay.TotalMinutes));
					break;
				}
				case WireType.Decimal:
				{
					decimal number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
					byte[] magnitude = new BigInteger(Math.Round(Math.Abs(number) * (decimal)Math.Pow(10, Scale))).ToByteArray();
					writer.Byte(17); writer.Byte(number < 0 ? 0 : 1);
					for (int i = 0; i < 16; i++) writer.Byte(i < magnitude.Length ? magnitude[i] : 0);
					break;
				}
				case WireType.NVarChar:
				{
					byte[] text = Encoding.Unicode.GetBytes(ToText(value));
					writer.UShort(text.Length); writer.Bytes(text);
					break;
				}
				default:
				{
					byte[] text = Encoding.Unicode.GetBytes(ToText(value));
					writer.Long(text.Length);
					if (text.Length > 0) { writer.Int(text.Length); writer.Bytes(text); }
					writer.Int(0);
					break;
				}
			}
		}

		/// <summary>How a value is stored in SQLite: dates as sortable text, so that equal dates compare equal.</summary>
		public static string ToText(object value)
		{
			return value is DateTime ? ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		private static DateTime ToDateTime(object value)
		{
			return value is DateTime ? (DateTime)value : DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
		}

		/// <summary>A datetime or smalldatetime value as it comes on the wire.</summary>
		public static DateTime FromWire(byte[] value)
		{
			if (value.Length == 4)
				return BaseDate.AddDays(BitConverter.ToUInt16(value, 0)).AddMinutes(BitConverter.ToUInt16(value, 2));
			return BaseDate.AddDays(BitConverter.ToInt32(value, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(value, 4) * (double)TimeSpan.TicksPerSecond / 300));
		}
	}
}
