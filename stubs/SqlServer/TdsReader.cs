// Stand-in for SQL Server: reads the fields and typed values of a client's TDS message.
using System;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Text;

namespace SqlServer
{
	public class TdsReader
	{
		private readonly byte[] _data;

		public TdsReader(byte[] data) { _data = data; }

		public int Position { get; set; }
		public int Length { get { return _data.Length; } }
		public bool End { get { return Position >= _data.Length; } }

		public byte Byte() { return _data[Position++]; }
		public int UShort() { Position += 2; return BitConverter.ToUInt16(_data, Position - 2); }
		public int Int() { Position += 4; return BitConverter.ToInt32(_data, Position - 4); }
		public long Long() { Position += 8; return BitConverter.ToInt64(_data, Position - 8); }

		public byte[] Bytes(int count)
		{
			var bytes = new byte[count];
			Array.Copy(_data, Position, bytes, 0, count);
			Position += count;
			return bytes;
		}

		public string Chars(int count) { return Encoding.Unicode.GetString(Bytes(2 * count)); }
		public string BVarChar() { return Chars(Byte()); }

		/// <summary>SQL batches, RPCs and transaction requests start with ALL_HEADERS, of which nothing is used.</summary>
		public void SkipAllHeaders() { Position += BitConverter.ToInt32(_data, Position); }

		/// <summary>A TYPE_INFO and its value, as SQLite binds it: whole numbers, doubles, text, or null.</summary>
		public object TypedValue()
		{
			return Value(TypeInfo());
		}

		/// <summary>A TYPE_INFO: the type, its length and, for decimals, its scale.</summary>
		public (byte type, int length, int scale) TypeInfo()
		{
			byte type = Byte();
			switch (type)
			{
				case 0x26: case 0x68: case 0x6F:
					return (type, Byte(), 0);
				case 0x6A: case 0x6C:
				{
					int length = Byte();
					Byte();
					return (type, length, Byte());
				}
				case 0xE7: case 0xEF: case 0xA7: case 0xAF:
				{
					int length = UShort();
					Bytes(5);
					return (type, length, 0);
				}
				default:
					throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "parameter type 0x{0:X2}", type));
			}
		}

		public object Value((byte type, int length, int scale) info)
		{
			switch (info.type)
			{
				case 0x26: case 0x68: case 0x6F:
				{
					int length = Byte();
					if (length == 0) return DBNull.Value;
					byte[] value = Bytes(length);
					if (info.type == 0x6F) return Column.ToText(Column.FromWire(value));
					if (length == 1) return (long)value[0];
					return length == 2 ? BitConverter.ToInt16(value, 0) : length == 4 ? BitConverter.ToInt32(value, 0) : BitConverter.ToInt64(value, 0);
				}
				case 0x6A: case 0x6C:
				{
					int length = Byte();
					if (length == 0) return DBNull.Value;
					bool positive = Byte() == 1;
					var magnitude = new BigInteger(Bytes(length - 1).Concat(new byte[] { 0 }).ToArray());
					decimal number = (decimal)magnitude / (decimal)Math.Pow(10, info.scale) * (positive ? 1 : -1);
					// A decimal parameter with a fraction is bound as a double, so it loses any
					// digits beyond double precision. SQL Server keeps the exact decimal.
					return number == decimal.Truncate(number) ? (object)(long)number : (double)number;
				}
				default:
				{
					byte[] value = info.length == 0xFFFF ? PartiallyLengthPrefixed() : Short();
					if (value == null) return DBNull.Value;
					return info.type == 0xE7 || info.type == 0xEF ? Encoding.Unicode.GetString(value) : new string(value.Select(b => (char)b).ToArray());
				}
			}
		}

		private byte[] Short()
		{
			int length = UShort();
			return length == 0xFFFF ? null : Bytes(length);
		}

		private byte[] PartiallyLengthPrefixed()
		{
			if (Long() == -1) return null;
			var value = new System.IO.MemoryStream();
			for (int chunk = Int(); chunk > 0; chunk = Int())
				value.Write(Bytes(chunk), 0, chunk);
			return value.ToArray();
		}
	}
}
