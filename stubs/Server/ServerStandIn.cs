// Stands in for the game's web server (not in this repository): config, daily puzzles and the Google receipt check on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SLServer
{
	public class ServerStandIn : IDisposable
	{
		// as in SLStoreManager
		public const string SaltPrefix = "SALT_PREFIX_PLACEHOLDER";
		public const string GoogleSalt = "GOOGLE_SALT_PLACEHOLDER";
		public const string DailyFormat = "yyyy-MM-dd";
		public const int DailyDays = 7;

		public int Port { get; private set; }
		public string BaseUrl { get; private set; }
		public string ConfigPath { get; private set; }
		public string PoolPath { get; private set; }

		HttpListener listener;
		Thread thread;

		// port 0: a free port is picked; null paths: the files shipped beside the server
		public static ServerStandIn Start(int port, string configPath = null, string poolPath = null)
		{
			string folder = Path.GetDirectoryName(typeof(ServerStandIn).Assembly.Location);
			ServerStandIn server = new ServerStandIn();
			server.Port = port > 0 ? port : FreePort();
			server.BaseUrl = "http://127.0.0.1:" + server.Port + "/";
			server.ConfigPath = Path.GetFullPath(configPath ?? Path.Combine(folder, "config.json"));
			server.PoolPath = Path.GetFullPath(poolPath ?? Path.Combine(folder, "daily-pool.json"));
			server.listener = new HttpListener();
			server.listener.Prefixes.Add(server.BaseUrl);
			server.listener.Start();
			server.thread = new Thread(server.Serve);
			server.thread.IsBackground = true;
			server.thread.Start();
			return server;
		}

		public static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		public void Stop()
		{
			if (listener == null)
			{
				return;
			}
			listener.Close();
			listener = null;
			thread.Join(1000);
		}

		public void Dispose()
		{
			Stop();
		}

		void Serve()
		{
			HttpListener l = listener;
			while (l.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = l.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				Handle(context);
			}
		}

		void Handle(HttpListenerContext context)
		{
			string method = context.Request.HttpMethod;
			string path = context.Request.Url.AbsolutePath.TrimEnd('/');
			int status = 200;
			string body;
			try
			{
				if (method == "GET" && path == "/config")
				{
					body = File.ReadAllText(ConfigPath);
				}
				else if (method == "GET" && path == "/daily")
				{
					body = Daily(DateTime.Now.Date).ToString(Formatting.Indented);
				}
				else if (method == "POST" && path == "/verify/google")
				{
					string text;
					using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
					{
						text = reader.ReadToEnd();
					}
					body = Verify(ReadForm(context.Request.ContentType, text)).ToString(Formatting.None);
				}
				else
				{
					status = 404;
					body = "{\"error\":\"not found\"}";
				}
			}
			catch (Exception e)
			{
				status = 500;
				body = new JObject { { "error", e.Message } }.ToString(Formatting.None);
			}
			Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + method + " " + context.Request.Url.PathAndQuery + " " + status);
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			try
			{
				context.Response.StatusCode = status;
				context.Response.ContentType = "application/json; charset=utf-8";
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
			catch (Exception)
			{
			}
		}

		// date -> puzzle for the day and the days before it, each chosen from the pool by its date
		public JObject Daily(DateTime today)
		{
			JArray pool = (JArray)JObject.Parse(File.ReadAllText(PoolPath))["puzzles"];
			JObject daily = new JObject();
			for (int i = DailyDays - 1; i >= 0; i--)
			{
				DateTime day = today.AddDays(-i);
				int index = (int)((day - DateTime.UnixEpoch.Date).Days % pool.Count);
				daily[day.ToString(DailyFormat)] = pool[index].DeepClone();
			}
			return daily;
		}

		// answers an SLReceiptValidationResponse
		public static JObject Verify(Dictionary<string, string> form)
		{
			string[] names = { "app", "packagename", "productid", "purchasetoken", "purchasetype", "key" };
			foreach (string name in names)
			{
				if (!form.ContainsKey(name) || form[name].Length == 0)
				{
					return Response(false, 2, "missing field: " + name);
				}
			}
			string key = Key(form["packagename"], form["productid"], form["purchasetoken"]);
			if (!string.Equals(key, form["key"], StringComparison.OrdinalIgnoreCase))
			{
				return Response(false, 1, "key does not match");
			}
			JObject receipt = new JObject
			{
				{ "packageName", form["packagename"] },
				{ "productId", form["productid"] },
				{ "purchaseToken", form["purchasetoken"] },
				{ "purchaseType", form["purchasetype"] }
			};
			return Response(true, 0, "verified", receipt.ToString(Formatting.None));
		}

		static JObject Response(bool success, int status, string message, string receipt = null)
		{
			return new JObject
			{
				{ "success", success },
				{ "status", status },
				{ "status_message", message },
				{ "receipt", receipt }
			};
		}

		// the key SLStoreManager.GetPostData sends: lower-case hex MD5 (UTF-8)
		public static string Key(string packageName, string productId, string purchaseToken)
		{
			byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(packageName + productId + purchaseToken + SaltPrefix + GoogleSalt));
			return Convert.ToHexString(hash).ToLowerInvariant();
		}

		// url-encoded form, or multipart/form-data
		static Dictionary<string, string> ReadForm(string contentType, string text)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			string marker = "boundary=";
			if (contentType != null && contentType.StartsWith("multipart/form-data") && contentType.Contains(marker))
			{
				string boundary = "--" + contentType.Substring(contentType.IndexOf(marker) + marker.Length).Trim('"', ' ');
				foreach (string part in text.Split(boundary))
				{
					int nameAt = part.IndexOf("name=\"");
					int bodyAt = part.IndexOf("\r\n\r\n");
					if (nameAt < 0 || bodyAt < 0)
					{
						continue;
					}
					nameAt += 6;
					string name = part.Substring(nameAt, part.IndexOf('"', nameAt) - nameAt);
					string value = part.Substring(bodyAt + 4);
					form[name] = value.EndsWith("\r\n") ? value.Substring(0, value.Length - 2) : value;
				}
				return form;
			}
			foreach (string pair in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = pair.IndexOf('=');
				string name = eq < 0 ? pair : pair.Substring(0, eq);
				string value = eq < 0 ? string.Empty : pair.Substring(eq + 1);
				form[Decode(name)] = Decode(value);
			}
			return form;
		}

		static string Decode(string s)
		{
			return Uri.UnescapeDataString(s.Replace('+', ' '));
		}
	}
}
