using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gmail_Notifier_Pro.Tests
{
	/// <summary>
	/// Runs MainForm as the program does, against the feed server's stand-in on 127.0.0.1.
	/// </summary>
	static class Ui
	{
		internal const string User = "tester@gmail.com";
		internal const string Password = "secret1";
		internal static readonly string Mailbox = Path.GetTempFileName();
		static readonly int port = FreePort();

		static Ui()
		{
			Stubs.FeedServer.Start(port, User, Password, Mailbox);
			Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").Close();
		}

		static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int free = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return free;
		}

		/// <summary>The settings of a first start, and a mailbox holding these lines.</summary>
		internal static void Fresh(params string[] mail)
		{
			My.MySettingsProperty.Settings.Reset();
			File.WriteAllLines(Mailbox, mail);
		}

		/// <summary>
		/// A start: the form is created, pointed at the stand-in and shown, which loads the settings;
		/// then its window is opened from the tray, as a user does before typing. Under Mono, a window
		/// reopened so raises Load, and so LoadSettings, once more.
		/// </summary>
		internal static MainForm Start(bool open = true)
		{
			My.MySettingsProperty.Settings["FeedUrl"] = "http://127.0.0.1:" + port + "/mail/feed/atom";
			MainForm form = new MainForm();
			// Mono's NotifyIcon(IContainer) does not join the form's components, so disposing the form
			// leaves the tray icon to a finalizer that crashes the test host at exit. UiTest disposes it.
			icons.Add(form.SysTray);
			form.Show();
			if (!open)
				return form;
			// The designer starts it Minimized: under the window manager it goes to the tray at once.
			Until(() => !form.Visible, 2);
			Raise(form.SysTray, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
			return form;
		}

		static readonly List<NotifyIcon> icons = new List<NotifyIcon>();

		internal static void DisposeIcons()
		{
			icons.ForEach(icon => icon.Dispose());
			icons.Clear();
		}

		internal static void SignIn(MainForm form, string password = Password)
		{
			form.txtUsername.Text = User;
			form.txtPassword.Text = password;
			form.btnLogin.PerformClick();
		}

		/// <summary>Pumps messages until done() holds or the seconds have passed; returns done().</summary>
		internal static bool Until(Func<bool> done, int seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return done();
		}

		/// <summary>Title, text and icon of every balloon the tray icon shows from now on.</summary>
		internal static List<string> Balloons(MainForm form)
		{
			List<string> shown = new List<string>();
			form.SysTray.BalloonTipShown += (s, e) => shown.Add(form.SysTray.BalloonTipTitle + "|" + form.SysTray.BalloonTipText + "|" + form.SysTray.BalloonTipIcon);
			return shown;
		}

		/// <summary>Runs action and closes the message box that it opens; returns the box's text, or null.</summary>
		internal static string MessageOf(Action action)
		{
			string text = null;
			System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
			closer.Tick += (s, e) =>
			{
				foreach (Form open in Application.OpenForms)
					if (open.GetType().Name == "MessageBoxForm")
					{
						text = (string)open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(open);
						open.Close();
						break;
					}
			};
			closer.Start();
			action();
			closer.Dispose();
			return text;
		}

		/// <summary>Raises a NotifyIcon event the way the tray does, through its own On... method.</summary>
		internal static void Raise(NotifyIcon icon, string method, EventArgs e)
		{
			typeof(NotifyIcon).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(icon, new object[] { e });
		}
	}

	public abstract class UiTest : IDisposable
	{
		public void Dispose()
		{
			Ui.DisposeIcons();
		}
	}
}
