using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;
using Xunit;

// The tests share one server, one host database binding and one X display: they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	[CollectionDefinition("Replacement server")]
	public class ReplacementServerCollection : ICollectionFixture<ReplacementServer>
	{
	}

	// The replacement server (stubs/Server) started once for the tests that call it, on the ports of
	// this test project's settings (tests/App.config), with a data folder of its own.
	public class ReplacementServer : IDisposable
	{
		public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "SyteTiaTests-" + Guid.NewGuid().ToString("N"));
		public readonly Uri CatalogueUrl = new Uri(ConfigurationManager.AppSettings["ProductsCatalogURL"]);
		private readonly Process server;

		public ReplacementServer()
		{
			Directory.CreateDirectory(DataFolder);
			// tests/bin/<Configuration>/net48 -> stubs/Server/bin/<Configuration>/net48
			var output = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
			string configuration = output.Parent.Name;
			string root = output.Parent.Parent.Parent.Parent.FullName;
			string exe = Path.Combine(root, "stubs", "Server", "bin", configuration, "net48", "MenuServer.exe");
			server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --data \"" + DataFolder + "\" --wcf-port " + (CatalogueUrl.Port - 1) + " --http-port " + CatalogueUrl.Port)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true
			});
			server.OutputDataReceived += (s, e) => { };
			server.ErrorDataReceived += (s, e) => { };
			server.BeginOutputReadLine();
			server.BeginErrorReadLine();
			for (int i = 0; i < 100; i++)
			{
				try
				{
					using (var client = new WebClient())
						client.DownloadString(CatalogueUrl);
					return;
				}
				catch (WebException)
				{
					Thread.Sleep(200);
				}
			}
			throw new InvalidOperationException("the replacement server did not answer at " + CatalogueUrl);
		}

		// Writes the catalogue where the server serves it, and a setup file for each address it lists.
		public void Publish(XDocument catalogue)
		{
			string path = Path.Combine(new[] { DataFolder }.Concat(CatalogueUrl.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)).ToArray());
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			catalogue.Save(path);
			foreach (var url in catalogue.Descendants().Attributes("Url").Select(a => new Uri(a.Value)))
			{
				string file = Path.Combine(new[] { DataFolder }.Concat(url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)).ToArray());
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				File.WriteAllText(file, "setup");
			}
		}

		public string Address(string path)
		{
			return new Uri(CatalogueUrl, path).ToString();
		}

		public void Dispose()
		{
			if (!server.HasExited)
				server.Kill();
			server.WaitForExit(10000);
			Directory.Delete(DataFolder, true);
		}
	}

}
