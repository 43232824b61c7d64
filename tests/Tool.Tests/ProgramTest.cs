using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tool.Tests
{
	/// <summary>
	/// Each test runs in a working directory of its own, with the stand-in server of stubs/Server
	/// (its own copy of pages.txt, and an update.txt that offers nothing new) as the proxy of every request.
	/// </summary>
	public abstract class ProgramTest : IDisposable
	{
		protected readonly string Dir = Path.Combine(Path.GetTempPath(), "tool-test-" + Guid.NewGuid().ToString("N"));
		private readonly string home = Environment.CurrentDirectory;
		private readonly StubServer.Server server;
		private static readonly List<Exception> errors = new List<Exception>();

		static ProgramTest()
		{
			Application.ThreadException += (sender, e) => errors.Add(e.Exception);
			// IExplore.exe, the stand-in of stubs/, lies beside the tests
			Environment.SetEnvironmentVariable("PATH", AppDomain.CurrentDomain.BaseDirectory + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
		}

		protected ProgramTest()
		{
			Directory.CreateDirectory(this.Dir);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pages.txt"), Path.Combine(this.Dir, "pages.txt"));
			File.WriteAllText(Path.Combine(this.Dir, "update.txt"), "5.0.1 http://www.soft-vendor.example/download/tool-5.0.1.zip\n");
			Environment.CurrentDirectory = this.Dir;
			this.server = new StubServer.Server(this.Dir);
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", this.server.Start(0));
			errors.Clear();
		}

		public void Dispose()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				form.Dispose();
			this.server.Stop();
			Environment.CurrentDirectory = this.home;
			Directory.Delete(this.Dir, true);
			Assert.Empty(errors);
		}

		/// <summary>Opens the main window as Program.Main does, once the first start has written its files.</summary>
		protected static frm_Main StartMain()
		{
			while (DateTime.Now.Minute == 30)
				Thread.Sleep(1000); // frm_Main.send_web holds the window for 70 s at minute 30
			frm_Main main = new frm_Main();
			main.Show();
			Application.DoEvents();
			return main;
		}

		protected static T Get<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		protected static void Set(object form, string name, string text)
		{
			Get<Control>(form, name).Text = text;
		}

		/// <summary>Calls the handler that the form wires to a control's event.</summary>
		protected static void Call(object form, string handler, object sender = null)
		{
			form.GetType().GetMethod(handler, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { sender ?? form, null });
		}

		protected static void Click(object form, string button)
		{
			Get<Button>(form, button).PerformClick();
		}

		protected static void WaitFor(Func<bool> done)
		{
			for (DateTime end = DateTime.Now.AddSeconds(60); !done() && DateTime.Now < end; Thread.Sleep(20))
				Application.DoEvents();
			Assert.True(done());
		}

		/// <summary>Acts on the next form of type T once it shows, from a timer, so that a modal dialog can be driven.</summary>
		protected static void When<T>(Action<T> act, string typeName = null) where T : Form
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && (typeName == null || f.GetType().Name == typeName));
				if (form == null)
					return;
				timer.Stop();
				act(form);
			};
			timer.Start();
		}

		/// <summary>Answers the next message box; the returned list gets a line when it has shown.</summary>
		protected static List<string> Answer(DialogResult result)
		{
			List<string> shown = new List<string>();
			When<Form>(box => { shown.Add(box.Text); box.DialogResult = result; }, "MessageBoxForm");
			return shown;
		}

		protected static string ReadFile(string name)
		{
			return File.ReadAllText(name);
		}

		protected static void WriteSites(string xml)
		{
			File.WriteAllText("xmlDoc.xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?><Web>" + xml + "</Web>");
		}
	}
}
