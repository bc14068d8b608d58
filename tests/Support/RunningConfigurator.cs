using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MeridianConfigurator;
using Xunit;

namespace Tests
{
	// A fresh pair of the host's databases (stubs/Host) for one test, bound as the host binds them.
	public class HostDatabases : IDisposable
	{
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "HostDb-" + Guid.NewGuid().ToString("N"));

		public HostDatabases()
		{
			Directory.CreateDirectory(Folder);
			var db = new PRESISTENTCOMLib.DBmanipulatorClass();
			db.SetDbPath("OrderServer", Path.Combine(Folder, "OrderServer.xml"), "", "", "");
			db.SetDbPath("salesappreg", Path.Combine(Folder, "salesappreg.xml"), "", "", "");
		}

		public void Dispose()
		{
			// Forms made on the test's thread while it set up the databases (a price list's hidden
			// sync form): the menus' sync threads stop when the first open form closes.
			CloseFormsOfThisThread();
			try { Directory.Delete(Folder, true); } catch (IOException) { }
		}

		public static void CloseFormsOfThisThread()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
				form.Close();
		}
	}

	// The main window run as SingletonApp runs it (new ProductsUI(), Application.Run, here with the
	// context that Application.Run(Form) makes), on a thread of its own; given arguments, started by
	// SingletonApp.Main with them.
	public class RunningConfigurator : IDisposable
	{
		public ProductsUI Form;
		private readonly Thread thread;
		// A control of the window's thread, through which Dispose can end that thread's loop.
		private Control ender;
		private ApplicationContext context;

		public RunningConfigurator(string[] mainArguments = null, System.Globalization.CultureInfo culture = null)
		{
			// Forms that earlier tests left on threads that no longer run them (a menu's hidden sync
			// form): the window's syncing ends with the first open form, which must be the window.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				form.Dispose();
			var loaded = new ManualResetEvent(false);
			Exception failure = null;
			thread = new Thread(() =>
			{
				try
				{
					ender = new Control();
					ender.CreateControl();
					if (culture != null)
						Thread.CurrentThread.CurrentCulture = culture;
					if (mainArguments != null)
					{
						// Under Mono, Application.Idle is raised by every thread's message loop (a box
						// another thread shows, too); only this thread's idle means the window is up.
						Application.Idle += (s, e) => { if (Thread.CurrentThread != thread) return; Form = Form ?? Application.OpenForms.OfType<ProductsUI>().FirstOrDefault(f => !f.InvokeRequired); loaded.Set(); };
						typeof(SingletonApp).GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { mainArguments });
						return;
					}
					Form = new ProductsUI();
					Form.Load += (s, e) => loaded.Set();
					context = new ApplicationContext(Form);
					Application.Run(context);
					HostDatabases.CloseFormsOfThisThread();
				}
				catch (Exception ex)
				{
					failure = ex;
					loaded.Set();
				}
			}) { IsBackground = true };
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			Assert.True(loaded.WaitOne(TimeSpan.FromSeconds(60)), "the main window did not load");
			Assert.Null(failure);
			Assert.NotNull(Form);
		}

		// Runs on the window's thread, as the user's clicks do.
		public T Ui<T>(Func<T> work)
		{
			return (T)Form.Invoke(work);
		}

		public void Ui(Action work)
		{
			Form.Invoke(work);
		}

		// A click on the window's thread; a click whose dialog is not answered fails the test
		// instead of waiting for ever.
		public void Click(Action click, string what)
		{
			var done = new ManualResetEvent(false);
			Exception failure = null;
			Form.BeginInvoke(new Action(() =>
			{
				try { click(); }
				catch (Exception ex) { failure = ex; }
				finally { done.Set(); }
			}));
			Assert.True(done.WaitOne(TimeSpan.FromSeconds(60)), what + " did not return");
			Assert.Null(failure);
		}

		// The tree's nodes, depth first, as their texts.
		public string[] TreeTexts()
		{
			return Ui(() => Walk(Form.ProductsTree.Nodes).Select(n => n.Text).ToArray());
		}

		public TreeNode Node(string text)
		{
			return Ui(() => Walk(Form.ProductsTree.Nodes).FirstOrDefault(n => n.Text == text));
		}

		public static System.Collections.Generic.IEnumerable<TreeNode> Walk(TreeNodeCollection nodes)
		{
			foreach (TreeNode node in nodes)
			{
				yield return node;
				foreach (TreeNode child in Walk(node.Nodes))
					yield return child;
			}
		}

		// Waits until the condition holds on the window's thread.
		public void WaitFor(Func<bool> condition, string what, int seconds = 60)
		{
			var until = DateTime.Now.AddSeconds(seconds);
			while (!Ui(condition))
			{
				Assert.True(DateTime.Now < until, "timed out waiting for " + what);
				Thread.Sleep(200);
			}
		}

		// Ends the window's syncing, then closes its dialogs and boxes, newest first, and the
		// window, until its thread ends: a window left running shares the display with the next
		// test's window.
		public void Dispose()
		{
			if (Form != null && Form.IsHandleCreated && thread.IsAlive)
				Steps.Syncing(this).Dispose();
			for (int i = 0; i < 20 && Form != null && Form.IsHandleCreated && thread.IsAlive; i++)
			{
				try
				{
					Form.BeginInvoke(new Action(() =>
					{
						foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).Reverse().ToList())
							form.Close();
					}));
				}
				catch (InvalidOperationException)
				{
				}
				thread.Join(TimeSpan.FromSeconds(1));
			}
			// A loop that goes on without its window (disposed from another thread, or closed in a
			// dialog's loop, which took its quit) reads the display's events that the next window
			// waits for, so it is ended, one loop at a time. Under Mono, ExitThread posts the quit to
			// the queue of the context's main window (without one, of the first thread that used the
			// display), and a quit posted to a destroyed window is lost: a new window of this thread
			// takes it.
			for (int i = 0; i < 5 && thread.IsAlive && ender != null && ender.IsHandleCreated; i++)
			{
				ender.BeginInvoke(new Action(() =>
				{
					if (context != null)
					{
						context.MainForm = new Form();
						IntPtr handle = context.MainForm.Handle;
					}
					Application.ExitThread();
				}));
				thread.Join(TimeSpan.FromSeconds(2));
			}
			// The platform the window was started for is a static of the program's.
			ProductsUI.OutOfCommercePlatform = false;
		}
	}
}
