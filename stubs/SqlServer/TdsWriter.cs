// Stand-in for SQL Server: builds the TDS tokens of a server's answer and sends them as packets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SqlServer
{
	public class TdsWriter
	{
		public const byte DoneToken = 0xFD, DoneProcToken = 0xFE, DoneInProcToken = 0xFF;
		public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
		public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

		private readonly MemoryStream _buffer = new MemoryStream();

		public string ErrorMessage { get; private set; }

		public void Byte(int value) { _buffer.WriteByte((byte)value); }
		public void Bytes(byte[] value) { _buffer.Write(value, 0, value.Length); }
		public void UShort(int value) { Bytes(BitConverter.GetBytes((ushort)value)); }
		public void Int(int value) { Bytes(BitConverter.GetBytes(value)); }
		public void Long(long value) { Bytes(BitConverter.GetBytes(value)); }

		public void BVarChar(string value)
		{
			Byte(value.Length);
			Bytes(Encoding.Unicode.GetBytes(value));
		}

		public void EnvChange(int type, string newValue, string oldValue)
		{
			int length = 3 + 2 * (newValue.Length + oldValue.Length);
			Byte(0xE3); UShort(length); Byte(type); BVarChar(newValue); BVarChar(oldValue);
		}

		/// <summary>An ENVCHANGE whose values are byte strings: collation and transactions.</summary>
		public void EnvChange(int type, byte[] newValue, byte[] oldValue)
		{
			Byte(0xE3); UShort(3 + newValue.Length + oldValue.Length); Byte(type);
			Byte(newValue.Length); Bytes(newValue);
			Byte(oldValue.Length); Bytes(oldValue);
		}

		public void LoginAck()
		{
			const string program = "SQL Server stand-in";
			Byte(0xAD); UShort(10 + 2 * program.Length);
			Byte(1);
			Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
			BVarChar(program);
			Bytes(new byte[] { 10, 50, 0, 1 });
		}

		public void Done(byte token, ushort status, ushort command, long rowCount)
		{
			Byte(token); UShort(status); UShort(command); Long(rowCount);
		}

		public void Error(string message)
		{
			ErrorMessage = message;
			const string server = "stand-in";
			Byte(0xAA);
			UShort(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4);
			Int(50000); Byte(1); Byte(16);
			UShort(message.Length); Bytes(Encoding.Unicode.GetBytes(message));
			BVarChar(server); BVarChar(string.Empty); Int(1);
		}

		public void ColumnMetadata(IList<Column> columns)
		{
			Byte(0x81); UShort(columns.Count);
			foreach (Column column in columns)
			{
				Int(0); UShort(column.Flags);
				column.WriteTypeInfo(this);
				BVarChar(column.Name);
			}
		}

		public void Row(IList<Column> columns, object[] values)
		{
			Byte(0xD1);
			for (int i = 0; i < columns.Count; i++)
			{
				columns[i].WriteValue(this, values[i]);
			}
		}

		public void ReturnStatus(int value) { Byte(0x79); Int(value); }

		public void ReturnValue(int ordinal, string name, object value)
		{
			Column column = Column.ForValues(name, new List<object[]> { new[] { value } }, 0);
			Byte(0xAC); UShort(ordinal); BVarChar(name); Byte(1); Int(0); UShort(column.Flags);
			column.WriteTypeInfo(this);
			column.WriteValue(this, value);
		}

		/// <summary>Sends what was written as one message of tabular-result packets.</summary>
		public void Send(Stream stream, int packetSize)
		{
			byte[] data = _buffer.ToArray();
			int chunk = packetSize - 8, offset = 0, packetId = 1;
			do
			{
				int length = Math.Min(chunk, data.Length - offset);
				bool last = offset + length >= data.Length;
				var header = new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 51, (byte)packetId++, 0 };
				stream.Write(header, 0, 8);
				stream.Write(data, offset, length);
				offset += length;
			}
			while (offset < data.Length);
			stream.Flush();
			_buffer.SetLength(0);
		}
	}
}
