/*
 * Checks that the settings page writes to MySettings and to the current user's Run registry key,
 * that a new form shows the saved values, and that Login refuses unusable details. Settings are
 * reloaded from storage between forms, so the values come from what Save wrote and not from
 * memory.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Gmail_Notifier_Pro.Tests
{
	public class SettingsTests : UiTest
	{
		/// <summary>
		/// Windows starts the programs listed under this key at logon. The program's value here is
		/// named Gmail Notifier Pro.
		/// </summary>
		const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

		static object RunValue()
		{
			// A missing value yields null, which the tests read as startup turned off.
			using (RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey))
				return run.GetValue("Gmail Notifier Pro");
		}

		[Fact]
		public void SaveKeepsSettingsAndTheRunValue()
		{
			Ui.Fresh();
			My.MySettings settings = My.MySettingsProperty.Settings;
			using (MainForm form = Ui.Start())
			{
				form.txtUsername.Text = Ui.User;
				form.txtPassword.Text = Ui.Password;
				form.cbStartup.Checked = true;
				form.cbAutoLogin.Checked = true;
				form.radioError.Checked = true;
				form.radioFirefox.Checked = true;
				form.numTimeDelay.Value = 9;
				form.btnSaveSettings.PerformClick();
				// Nine seconds becomes 9000 ms on the reload timer.
				Assert.Equal(9000, form.TimerReloadAccount.Interval);
				Assert.Equal(Application.ExecutablePath, RunValue());

				// Rereads the stored values, so the checks below see what Save wrote.
				settings.Reload();
				Assert.Equal(Ui.User, settings.UserName);
				Assert.NotEqual(Ui.Password, settings.Password);
				// The password is kept as Base64 of DPAPI output for the current user, with no
				// extra entropy. Undoing both steps must give back the typed text as UTF-8.
				byte[] plain = ProtectedData.Unprotect(Convert.FromBase64String(settings.Password), null, DataProtectionScope.CurrentUser);
				Assert.Equal(Ui.Password, Encoding.UTF8.GetString(plain));
				Assert.True(settings.Startup && settings.AutoLogin);
				Assert.Equal("Error", settings.BalonIcon);
				Assert.Equal("Firefox", settings.Browser);
				Assert.Equal(9, settings.TimeDelay);

				form.cbStartup.Checked = false;
				form.btnSaveSettings.PerformClick();
				// Unchecking Startup and saving again removes the Run value.
				Assert.Null(RunValue());
				Assert.False(settings.Startup);
			}
		}

		[Fact]
		public void LoadShowsSavedSettingsAndFallsBackToFiveSeconds()
		{
			Ui.Fresh();
			using (MainForm first = Ui.Start())
			{
				first.txtUsername.Text = Ui.User;
				first.txtPassword.Text = Ui.Password;
				first.radioInfo.Checked = true;
				first.radioChrome.Checked = true;
				first.numTimeDelay.Value = 12;
				first.btnSaveSettings.PerformClick();
			}
			My.MySettingsProperty.Settings.Reload();
			using (MainForm next = Ui.Start())
			{
				Assert.Equal(Ui.User, next.txtUsername.Text);
				Assert.Equal(Ui.Password, next.txtPassword.Text);
				Assert.True(next.radioInfo.Checked && next.radioChrome.Checked);
				Assert.Equal(12, next.numTimeDelay.Value);
				Assert.Equal(12000, next.TimerReloadAccount.Interval);
			}
			// The form does not accept 60, so loading falls back to 5 seconds, which is 5000 ms.
			My.MySettingsProperty.Settings.TimeDelay = 60;
			using (MainForm next = Ui.Start())
			{
				Assert.Equal(5, next.numTimeDelay.Value);
				Assert.Equal(5000, next.TimerReloadAccount.Interval);
			}
		}

		[Fact]
		public void LoginRefusesShortOrForeignDetails()
		{
			Ui.Fresh("Welcome|Ann|ann@example.com");
			using (MainForm form = Ui.Start())
			{
				// Three cases: a name that is only the domain, a name outside gmail.com, and a
				// four-character password. Each is refused with the same message and leaves the
				// form logged out with no check running.
				foreach (var details in new[] { ("@gmail.com", Ui.Password), ("tester@example.com", Ui.Password), (Ui.User, "1234") })
				{
					form.txtUsername.Text = details.Item1;
					form.txtPassword.Text = details.Item2;
					Assert.Equal("No login informations inserted!", Ui.MessageOf(form.btnLogin.PerformClick));
					Assert.Equal("&Login", form.btnLogin.Text);
					Assert.False(form.TimerDetect.Enabled);
				}
			}
		}
	}
}
