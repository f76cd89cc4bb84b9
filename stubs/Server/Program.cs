// Stands in for the game's web server (not in this repository): the console program, `--port N [--config FILE] [--pool FILE]`.
using System;
using System.Threading;

namespace SLServer
{
	static class Program
	{
		static int Main(string[] args)
		{
			int port = 5080;
			string config = null;
			string pool = null;
			for (int i = 0; i < args.Length; i++)
			{
				string value = i + 1 < args.Length ? args[i + 1] : null;
				if (args[i] == "--port" && int.TryParse(value, out port))
				{
					i++;
				}
				else if (args[i] == "--config" && value != null)
				{
					config = value;
					i++;
				}
				else if (args[i] == "--pool" && value != null)
				{
					pool = value;
					i++;
				}
				else
				{
					Console.Error.WriteLine("usage: Server --port N [--config FILE] [--pool FILE]");
					return 2;
				}
			}

			ServerStandIn server = ServerStandIn.Start(port, config, pool);
			Console.WriteLine("Server stand-in on " + server.BaseUrl + " (config " + server.ConfigPath + ", pool " + server.PoolPath + ")");
			Console.WriteLine("  GET " + server.BaseUrl + "config  GET " + server.BaseUrl + "daily  POST " + server.BaseUrl + "verify/google/");

			ManualResetEvent stop = new ManualResetEvent(false);
			Console.CancelKeyPress += (sender, e) =>
			{
				e.Cancel = true;
				stop.Set();
			};
			AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
			stop.WaitOne();
			server.Stop();
			return 0;
		}
	}
}
