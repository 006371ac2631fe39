using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;

namespace hohoBlog.Tests
{
	/// <summary>
	/// Runs stubs/blogserver.py on a free port and sends the program's requests through it.
	/// </summary>
	public class BlogServer : IDisposable
	{
		private Process m_server;
		public List<string> Output = new List<string>();

		public BlogServer() : this("")
		{
		}

		/// <summary>Passes the sessions' lifetime in seconds, if any, after the port.</summary>
		protected BlogServer(string lifetime)
		{
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(folder, "stubs/blogserver.py")))
				folder = Path.GetDirectoryName(folder.TrimEnd('/'));
			ProcessStartInfo start = new ProcessStartInfo("python3", "-u stubs/blogserver.py 0 " + lifetime);
			start.WorkingDirectory = folder;
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			m_server = Process.Start(start);
			m_server.OutputDataReceived += delegate(object sender, DataReceivedEventArgs e)
			{
				lock (Output)
				{
					Output.Add(e.Data);
					Monitor.Pulse(Output);
				}
			};
			m_server.BeginOutputReadLine();
			string port;
			lock (Output)
			{
				while (Output.Count == 0)
					Monitor.Wait(Output);
				port = Output[0].Split(' ')[4];
			}
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
		}

		public string Page(string url)
		{
			return new WebClient().DownloadString(url);
		}

		public void Dispose()
		{
			m_server.Kill();
			m_server.WaitForExit();
		}
	}

	/// <summary>A blog server whose sessions have expired by the time the program posts.</summary>
	public class ExpiringBlogServer : BlogServer
	{
		public ExpiringBlogServer() : base("0")
		{
		}
	}
}
