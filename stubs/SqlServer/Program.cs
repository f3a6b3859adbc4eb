// Stand-in for SQL Server: mono SqlServer.exe PORT DATAFOLDER [DATABASE=SCRIPT.sql ...]
using System;
using System.IO;
using System.Threading;

namespace SqlServer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: SqlServer.exe PORT DATAFOLDER [DATABASE=SCRIPT.sql ...]");
				return 2;
			}
			Directory.CreateDirectory(args[1]);
			var server = new TdsServer(int.Parse(args[0]), args[1]);
			for (int i = 2; i < args.Length; i++)
			{
				string[] load = args[i].Split(new[] { '=' }, 2);
				string error = server.RunScript(load[0], File.ReadAllText(load[1]));
				if (error != null)
				{
					Console.Error.WriteLine(load[1] + ": " + error);
					return 1;
				}
			}
			server.Start();
			Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
