/*
 * Tests the window and the tray. Two tests run the program's real entry point, which blocks in the
 * message loop. They use a WinForms timer to act on the open form from inside that loop. The other
 * tests open the form with Ui.Start and raise tray events through Ui.Raise, passing the name of
 * the protected On method to call.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Gmail_Notifier_Pro.Tests
{
	public class WindowTests : UiTest
	{
		[Fact]
		public void MainStartsTheFormWithItsTrayIconAndMenu()
		{
			Ui.Fresh();
			string seen = null;
			// This is the System.Windows.Forms Timer, so Tick runs on the UI thread inside the
			// loop started below.
			Timer check = new Timer { Interval = 500 };
			check.Tick += (s, e) =>
			{
				check.Stop();
				MainForm form = Application.OpenForms.OfType<MainForm>().Single();
				// Assertions thrown here would stop in the message loop, so what is seen is compared after it.
				seen = string.Join(",", form.SysTray.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Select(i => i.Text))
					+ " tray:" + (form.SysTray.Visible && form.SysTray.Icon != null);
				// Closing the main form ends the loop, so Invoke returns and the assertion runs.
				form.Close();
			};
			check.Start();
			// Invoke passes null for the arguments, so this relies on the entry point taking no
			// parameters.
			typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
			Assert.Equal("Settings,About,Exit tray:True", seen);
		}

		[Fact]
		public void TrayShowsTheWindowAndMinimizeHidesIt()
		{
			Ui.Fresh();
			using (MainForm form = Ui.Start())
			{
				form.WindowState = FormWindowState.Minimized;
				// The form hides after the resize, hence the wait. Minimizing also removes the
				// taskbar button.
				Assert.True(Ui.Until(() => !form.Visible && !form.ShowInTaskbar, 5));
				// A double click on the tray icon brings the window back, visible and Normal.
				Ui.Raise(form.SysTray, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
				Assert.True(form.Visible && form.ShowInTaskbar && form.WindowState == FormWindowState.Normal);

				form.WindowState = FormWindowState.Minimized;
				Assert.True(Ui.Until(() => !form.Visible && !form.ShowInTaskbar, 5));
				form.ShowSettingsToolStripMenuItem.PerformClick();
				Assert.True(form.Visible && form.ShowInTaskbar && form.WindowState == FormWindowState.Normal);
			}
		}

		[Fact]
		public void BalloonClickHandsTheInboxToTheChosenBrowser()
		{
			Ui.Fresh();
			string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
			// The stubs folder goes first on PATH so its browser-named commands are found first.
			// Each one writes the name and URL it received to the record file. The ':' is the Unix
			// path separator.
			Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
			string record = Path.Combine(Path.GetTempPath(), "browser-stand-ins.log");
			// Deleting the old record means only this run's lines can match.
			File.Delete(record);
			using (MainForm form = Ui.Start())
			{
				foreach (var choice in new[] { (form.radioChrome, "Chrome"), (form.radioFirefox, "Firefox"), (form.radioInternetExplorer, "IEXPLORE.EXE") })
				{
					choice.Item1.Checked = true;
					Ui.Raise(form.SysTray, "OnBalloonTipClicked", EventArgs.Empty);
					// Every browser must receive the same inbox address; Internet Explorer is
					// started as IEXPLORE.EXE.
					string line = choice.Item2 + " https://mail.google.com/mail/u/0/?shva=1#inbox";
					Assert.True(Ui.Until(() => File.Exists(record) && File.ReadAllLines(record).Contains(line), 10), line);
				}
			}
		}

		[Fact]
		public void ExitEndsTheMessageLoop()
		{
			Ui.Fresh();
			int ticks = 0;
			Timer exit = new Timer { Interval = 200 };
			exit.Tick += (s, e) =>
			{
				MainForm form = Application.OpenForms.OfType<MainForm>().Single();
				// The first tick clicks Exit. A second tick would mean the loop was still running,
				// so the form is then closed to end the test, leaving ticks at 2.
				if (++ticks > 1)
				{
					form.Close();
					return;
				}
				form.ExitToolStripMenuItem.PerformClick();
			};
			exit.Start();
			typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
			// Disposed so the timer does not keep ticking into later tests.
			exit.Dispose();
			// A single tick shows that Exit alone ended the loop.
			Assert.Equal(1, ticks);
		}
	}
}
