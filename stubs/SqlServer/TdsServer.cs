// Stand-in for SQL Server: listens on 127.0.0.1 and serves each client connection on a thread of
// its own; each database is the SQLite file DATAFOLDER/NAME.db.
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServer
{
	public class TdsServer
	{
		private readonly TcpListener _listener;
		private readonly string _dataFolder;

		public TdsServer(int port, string dataFolder)
		{
			_listener = new TcpListener(IPAddress.Loopback, port);
			_dataFolder = dataFolder;
		}

		public void Start()
		{
			_listener.Start();
			new Thread(Accept) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			_listener.Stop();
		}

		/// <summary>Runs a script's batches into a database as a client's batches run; the first error, or null.</summary>
		public string RunScript(string database, string script)
		{
			using (var session = new SqliteSession(_dataFolder, database))
			{
				foreach (string batch in TSql.Batches(script))
				{
					var writer = new TdsWriter();
					session.Execute(batch, new Dictionary<string, object>(), writer, TdsWriter.DoneToken);
					if (writer.ErrorMessage != null) return writer.ErrorMessage;
				}
			}
			return null;
		}

		private void Accept()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = _listener.AcceptTcpClient();
				}
				catch (SocketException)
				{
					return;
				}
				var connection = new TdsConnection(client, _dataFolder);
				new Thread(connection.Run) { IsBackground = true }.Start();
			}
		}
	}
}
