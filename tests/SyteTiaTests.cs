/*
 * Starts the tray form the way its own startup does, on an STA thread running Application.Run, and
 * reaches its private fields, properties and handlers through reflection. Each test instance
 * publishes a catalogue to the shared replacement server, and every file name in it carries
 * fileTag. The tests wait for the first pass of the installed products check, then look at the
 * state it left. RunningTray's constructor blocks until Load fires or construction throws, and
 * Dispose hides the icon and closes the form on its own thread before joining it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using SyteTia;
using Xunit;

namespace Tests
{
	// SyteTiaForm run as Program.Main runs it: Application.Run on a thread of its own.
	public class RunningTray : IDisposable
	{
		/// <summary>
		/// Assigned on the tray thread. Read it only after the constructor has returned.
		/// </summary>
		public SyteTiaForm Form;
		private readonly Thread thread;

		public RunningTray()
		{
			// Set either by Load or by a failure, so a form that throws does not hold the wait for
			// the full 30 seconds.
			var loaded = new ManualResetEvent(false);
			// Written on the tray thread before loaded.Set and read only after WaitOne returns.
			Exception failure = null;
			thread = new Thread(() =>
			{
				try
				{
					Form = new SyteTiaForm();
					Form.Load += (s, e) => loaded.Set();
					Application.Run(Form);
				}
				catch (Exception ex)
				{
					failure = ex;
					loaded.Set();
				}
			}) { IsBackground = true };
			// WinForms needs a single-threaded apartment, and the state must be set before Start.
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			Assert.True(loaded.WaitOne(TimeSpan.FromSeconds(30)), "the tray program did not load");
			Assert.Null(failure);
		}

		/// <summary>
		/// GetField returns null for an unknown name, so a misspelt name ends in a
		/// NullReferenceException. A wrong T gives an InvalidCastException.
		/// </summary>
		public T Field<T>(string name)
		{
			return (T)typeof(SyteTiaForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		public T Property<T>(string name)
		{
			return (T)typeof(SyteTiaForm).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		// Calls one of the form's own event handlers on its thread, as the tray icon would.
		public void Raise(string handler)
		{
			MethodInfo method = typeof(SyteTiaForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
			// The tray icon is the sender, as in a real click. Invoke blocks until the handler
			// returns on the form's thread and wraps any exception it throws in a
			// TargetInvocationException.
			Form.Invoke(new Action(() => method.Invoke(Form, new object[] { Field<NotifyIcon>("TrayIcon"), EventArgs.Empty })));
		}

		// Waits until the check of the installed products has gone through the catalogue once.
		public void WaitForFirstCheck()
		{
			var until = DateTime.Now.AddSeconds(30);
			// Both lists stay null until a pass has read them. Polling every 100 ms for up to 30
			// seconds.
			while ((Field<List<ManagementBaseObject>>("AllProducts") == null || Field<List<XElement>>("ServicePacks") == null) && DateTime.Now < until)
				Thread.Sleep(100);
			Assert.True(Field<List<ManagementBaseObject>>("AllProducts") != null && Field<List<XElement>>("ServicePacks") != null,
				"the check of the installed products did not go on");
			// Gives the rest of the pass a moment to run before the tests read its state.
			Thread.Sleep(1000);
		}

		public void Dispose()
		{
			// Invoke needs a window handle, and Form stays null if its constructor threw.
			if (Form != null && Form.IsHandleCreated)
				Form.Invoke(new Action(() =>
				{
					// Hidden before Close so the icon does not stay behind in the notification
					// area.
					Field<NotifyIcon>("TrayIcon").Visible = false;
					Form.Close();
				}));
			// Bounded wait, so a form that will not close cannot hang the test run.
			thread.Join(TimeSpan.FromSeconds(10));
		}
	}

	[Collection("Replacement server")]
	public class SyteTiaTests
	{
		private const string ProductGuid = "{6B1D3C1E-4E1A-4B55-9F0C-1C2D3E4F5A6B}";
		private const string OtherProductGuid = "{7C2E4D2F-5F2B-4C66-8A1D-2D3E4F5A6B7C}";
		/// <summary>
		/// Comes from the "Replacement server" collection, which this class shares with the
		/// configurator tests.
		/// </summary>
		private readonly ReplacementServer server;
		/// <summary>
		/// xUnit makes a new instance for each test, so every test publishes and checks its own
		/// file names.
		/// </summary>
		private readonly string fileTag = Guid.NewGuid().ToString("N");

		public SyteTiaTests(ReplacementServer server)
		{
			this.server = server;
			// The first product has two setups, and a service pack with DbCreation lists it under
			// Apps. The second product has no setups.
			server.Publish(new XDocument(new XElement("Products",
				new XElement("product", new XAttribute("guid", ProductGuid), new XAttribute("Name", "Meridian Configurator"), new XAttribute("instance", "MERIDIAN"),
					new XElement("ProductSetup", new XAttribute("guid", "{0A1B2C3D-1111-4222-8333-944455566677}"), new XAttribute("Date", "03/01/2024"),
						new XAttribute("Url", server.Address("/applications/2016/setups/Configurator-" + fileTag + ".exe"))),
					new XElement("ProductSetup", new XAttribute("guid", "{0A1B2C3D-1111-4222-8333-944455566678}"), new XAttribute("Date", "09/01/2024"),
						new XAttribute("Url", server.Address("/applications/2016/setups/Configurator2-" + fileTag + ".exe")))),
				new XElement("product", new XAttribute("guid", OtherProductGuid), new XAttribute("Name", "Meridian Bridge"), new XAttribute("instance", "MERIDIAN")),
				new XElement("ServicePack",
					new XElement("SP", new XAttribute("GUID", "{5C5C5C5C-2222-4333-8444-955566677788}"), new XAttribute("Date", "10/01/2024"),
						new XAttribute("Url", server.Address("/applications/2016/sp/SP1-" + fileTag + ".exe")), new XAttribute("DbCreation", "1"),
						new XElement("Apps", new XElement("App", new XAttribute("Product", ProductGuid))),
						new XElement("DBCreation"))))));
		}

		[Fact]
		public void TrayIconAppears()
		{
			using (var tray = new RunningTray())
			{
				tray.WaitForFirstCheck();
				NotifyIcon icon = tray.Field<NotifyIcon>("TrayIcon");
				Assert.True(icon.Visible);
				Assert.NotNull(icon.Icon);
			}
		}

		[Fact]
		public void CatalogueLoadsFromTheServerOfTheSetting()
		{
			using (var tray = new RunningTray())
			{
				tray.WaitForFirstCheck();
				XDocument catalogue = tray.Field<XDocument>("ProductsDocument");
				// The document order of the products must survive the load.
				Assert.Equal(new[] { ProductGuid, OtherProductGuid }, catalogue.Root.Elements("product").Select(p => p.Attribute("guid").Value));
				Assert.Equal(server.Address("/applications/2016/sp/SP1-" + fileTag + ".exe"),
					catalogue.Root.Element("ServicePack").Element("SP").Attribute("Url").Value);
				// After one pass the next check starts again from every product of the catalogue.
				Assert.Equal(new[] { "Meridian Configurator", "Meridian Bridge" },
					tray.Field<List<XElement>>("Products").Select(p => p.Attribute("Name").Value));
			}
		}

		[Fact]
		public void InstalledProductsAreReadAndTheCheckGoesOn()
		{
			using (var tray = new RunningTray())
			{
				tray.WaitForFirstCheck();
				// WMI gives nothing under Mono: no product counts as installed, and the check is not retried in a loop.
				Assert.Empty(tray.Field<List<ManagementBaseObject>>("AllProducts"));
				Assert.Empty(tray.Field<List<XElement>>("ServicePacks"));
			}
		}

		[Fact]
		public void NoUpgradeOrServicePackIsInstalledWithoutALicenceOwner()
		{
			using (var tray = new RunningTray())
			{
				tray.WaitForFirstCheck();
				// The user double-clicks the tray icon (installs a pending upgrade and wakes the hourly check)
				// and clicks the balloon (goes on with the next product).
				tray.Raise("TrayIcon_DoubleClick");
				// Fixed pauses give any work the handlers start time to finish before the asserts.
				Thread.Sleep(1500);
				tray.Raise("TrayIcon_BalloonTipClicked");
				Thread.Sleep(1500);

				Assert.Null(tray.Property<XElement>("ProductUpgradeSetup"));
				Assert.Null(tray.Field<XElement>("ProductElement"));
				Assert.Empty(tray.Field<List<XElement>>("ServicePacks"));
				// None of the tagged setups or the service pack may have been downloaded to this
				// folder.
				string downloads = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Arion", "Arion");
				foreach (string name in new[] { "Configurator-", "Configurator2-", "SP1-" })
					Assert.False(File.Exists(Path.Combine(downloads, name + fileTag + ".exe")));
			}
		}
	}
}
