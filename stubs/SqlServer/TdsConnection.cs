// Stand-in for SQL Server: one client connection, speaking TDS 7.4 without encryption.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;

namespace SqlServer
{
	public class TdsConnection
	{
		private readonly TcpClient _client;
		private readonly NetworkStream _stream;
		private readonly string _dataFolder;
		private SqliteSession _session;
		private int _packetSize = 4096;
		private long _transaction;

		public TdsConnection(TcpClient client, string dataFolder)
		{
			_client = client;
			_stream = client.GetStream();
			_dataFolder = dataFolder;
		}

		public void Run()
		{
			try
			{
				int type;
				byte[] message;
				while ((message = ReadMessage(out type)) != null)
				{
					var writer = new TdsWriter();
					var reader = new TdsReader(message);
					switch (type)
					{
						case 0x12: PreLogin(writer); break;
						case 0x10: Login(reader, writer); break;
						case 0x01: Batch(reader, writer); break;
						case 0x03: Rpc(reader, writer); break;
						case 0x0E: Transaction(reader, writer); break;
						case 0x07: _session.BulkLoad(reader, writer); break;
						case 0x06: writer.Done(TdsWriter.DoneToken, TdsWriter.DoneAttention, 0, 0); break;
						default: throw new NotSupportedException("TDS message type " + type);
					}
					writer.Send(_stream, _packetSize);
				}
			}
			catch (IOException)
			{
			}
			finally
			{
				if (_session != null) _session.Dispose();
				_client.Close();
			}
		}

		private byte[] ReadMessage(out int type)
		{
			var message = new MemoryStream();
			var header = new byte[8];
			type = 0;
			do
			{
				if (!ReadFully(header)) return null;
				type = header[0];
				var payload = new byte[((header[2] << 8) | header[3]) - 8];
				if (!ReadFully(payload)) return null;
				message.Write(payload, 0, payload.Length);
			}
			while ((header[1] & 0x01) == 0);
			return message.ToArray();
		}

		private bool ReadFully(byte[] buffer)
		{
			for (int read = 0, count; read < buffer.Length; read += count)
			{
				count = _stream.Read(buffer, read, buffer.Length - read);
				if (count == 0) return false;
			}
			return true;
		}

		/// <summary>Answers VERSION, ENCRYPTION (not supported), INSTOPT and MARS.</summary>
		private static void PreLogin(TdsWriter writer)
		{
			writer.Bytes(new byte[]
			{
				0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF,
				10, 50, 0, 1, 0, 0, 0x02, 0x00, 0x00
			});
		}

		/// <summary>Accepts any SQL login; the Initial Catalog names the database file.</summary>
		private void Login(TdsReader reader, TdsWriter writer)
		{
			reader.Position = 8;
			_packetSize = Math.Max(512, Math.Min(32767, reader.Int()));
			reader.Position = 68;
			int offset = reader.UShort(), length = reader.UShort();
			reader.Position = offset;
			string database = length > 0 ? reader.Chars(length) : "master";
			_session = new SqliteSession(_dataFolder, database);
			writer.EnvChange(1, database, "master");
			writer.EnvChange(7, TdsWriter.Collation, new byte[0]);
			writer.EnvChange(4, _packetSize.ToString(), _packetSize.ToString());
			writer.LoginAck();
			writer.Done(TdsWriter.DoneToken, 0, 0, 0);
		}

		private void Batch(TdsReader reader, TdsWriter writer)
		{
			reader.SkipAllHeaders();
			string sql = reader.Chars((reader.Length - reader.Position) / 2);
			_session.Execute(sql, new Dictionary<string, object>(), writer, TdsWriter.DoneToken);
			writer.Done(TdsWriter.DoneToken, 0, 0, 0);
		}

		/// <summary>Transaction manager requests: begin, commit and rollback, each with its ENVCHANGE.</summary>
		private void Transaction(TdsReader reader, TdsWriter writer)
		{
			reader.SkipAllHeaders();
			int request = reader.UShort();
			byte[] descriptor = BitConverter.GetBytes(request == 5 ? ++_transaction : _transaction);
			// Only requests 5 and 7 are told apart, and every other request is run as a rollback.
			// The isolation level and transaction name that follow in the request are not read.
			if (_session.Transaction(request == 5 ? "BEGIN" : request == 7 ? "COMMIT" : "ROLLBACK", writer))
			{
				if (request == 5) writer.EnvChange(8, descriptor, new byte[0]);
				else writer.EnvChange(request == 7 ? 9 : 10, new byte[0], descriptor);
			}
			writer.Done(TdsWriter.DoneToken, writer.ErrorMessage == null ? (ushort)0 : TdsWriter.DoneError, 0, 0);
		}

		/// <summary>sp_executesql: the statement, the declarations, then the statement's parameters.</summary>
		private void Rpc(TdsReader reader, TdsWriter writer)
		{
			reader.SkipAllHeaders();
			int nameLength = reader.UShort();
			// Only sp_executesql, by name or by procedure id, is served. Any other procedure call
			// gets an error, where SQL Server would run it.
			string procedure = nameLength == 0xFFFF ? (reader.UShort() == 10 ? "sp_executesql" : "?") : reader.Chars(nameLength);
			reader.UShort();
			var names = new List<string>();
			var outputs = new List<bool>();
			var values = new List<object>();
			while (!reader.End)
			{
				names.Add(reader.BVarChar());
				outputs.Add((reader.Byte() & 0x01) != 0);
				values.Add(reader.TypedValue());
			}
			if (!string.Equals(procedure, "sp_executesql", StringComparison.OrdinalIgnoreCase))
			{
				writer.Error("Could not find stored procedure '" + procedure + "'.");
				writer.Done(TdsWriter.DoneProcToken, TdsWriter.DoneError, 0, 0);
				return;
			}
			var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			for (int i = 2; i < names.Count; i++)
			{
				parameters[names[i]] = values[i];
			}
			_session.Execute((string)values[0], parameters, writer, TdsWriter.DoneInProcToken);
			writer.ReturnStatus(0);
			// An OUTPUT parameter comes back with the value it was sent, unless an EXEC set it as
			// a status variable, where SQL Server returns what the statement assigned.
			for (int i = 2; i < names.Count; i++)
			{
				if (outputs[i]) writer.ReturnValue(i, names[i], parameters[names[i]]);
			}
			writer.Done(TdsWriter.DoneProcToken, 0, 0, 0);
		}
	}
}
