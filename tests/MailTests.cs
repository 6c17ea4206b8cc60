/*
 * Drives MainForm end to end against a mailbox set up by Ui.Fresh, where each string is
 * subject|name|address. The tests check the message list, the tray balloons and the two timers.
 * Ui.Balloons records each balloon as its three parts joined by |. Ui.Until waits, up to the given
 * limit, for a condition, because mail arrives through timers and not at once. Each test builds
 * its own state with Fresh before it opens a form.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Gmail_Notifier_Pro.Tests
{
	public class MailTests : UiTest
	{
		/// <summary>
		/// Returns the subjects in list order, taken from each item's main text.
		/// </summary>
		static string[] Subjects(MainForm form)
		{
			return form.lvCollection.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
		}

		[Fact]
		public void SignInListsAndAnnouncesEachMessage()
		{
			Ui.Fresh("Welcome|Ann Example|ann@example.com", "Lunch & more|Bob|bob@example.com");
			using (MainForm form = Ui.Start())
			{
				// With Warning chosen, Warning becomes the last part of every recorded balloon.
				form.RadioWarning.Checked = true;
				var balloons = Ui.Balloons(form);
				Ui.SignIn(form);
				Assert.Equal("&Logout", form.btnLogin.Text);
				Assert.True(form.txtUsername.ReadOnly && form.txtPassword.ReadOnly);
				// Waits for both balloons before comparing the list, since entries appear over
				// time while the form works through the feed.
				Assert.True(Ui.Until(() => balloons.Count == 2, 10));
				Assert.Equal(new[] { "Welcome", "Lunch & more" }, Subjects(form));
				// The sender is shown as name (address), and the text starts with "Subject : ".
				// The & in the subject is kept unchanged.
				Assert.Equal(new[] { "Ann Example (ann@example.com)|Subject : Welcome|Warning", "Bob (bob@example.com)|Subject : Lunch & more|Warning" }, balloons);
			}
		}

		[Fact]
		public void SignInWalksOnlyTheEntriesTheFeedLists()
		{
			// The feed lists 20 of these 21 messages, and its fullcount says 21.
			Ui.Fresh(Enumerable.Range(1, 21).Select(n => "Mail " + n + "|Ann|ann@example.com").ToArray());
			using (MainForm form = Ui.Start())
			{
				// A 50 ms detect interval keeps the walk over 20 entries short.
				form.TimerDetect.Interval = 50;
				var balloons = Ui.Balloons(form);
				Ui.SignIn(form);
				// The reload timer starting again marks the end of the walk. Only 20 items and 20
				// balloons follow, so the fullcount of 21 does not set the loop length.
				Assert.True(Ui.Until(() => form.TimerReloadAccount.Enabled, 10));
				Assert.Equal(Enumerable.Range(1, 20).Select(n => "Mail " + n), Subjects(form));
				Assert.Equal(20, balloons.Count);
			}
		}

		[Fact]
		public void WrongPasswordShowsTheErrorAndStartsNoCheck()
		{
			Ui.Fresh("Welcome|Ann|ann@example.com");
			using (MainForm form = Ui.Start())
			{
				// MessageOf returns the text of the message the action shows. A 401 from the feed
				// must leave both timers stopped.
				string message = Ui.MessageOf(() => Ui.SignIn(form, "wrong-password"));
				Assert.Contains("401", message);
				Assert.False(form.TimerDetect.Enabled || form.TimerReloadAccount.Enabled);
			}
		}

		[Fact]
		public void RecheckAnnouncesOnlyNewMail()
		{
			Ui.Fresh("Hello world|Ann|ann@example.com");
			// A one-second delay makes rechecks come quickly.
			My.MySettingsProperty.Settings.TimeDelay = 1;
			using (MainForm form = Ui.Start())
			{
				var balloons = Ui.Balloons(form);
				Ui.SignIn(form);
				Assert.True(Ui.Until(() => balloons.Count == 1, 10));
				// A line added to the mailbox file becomes a new message for the next recheck.
				File.AppendAllText(Ui.Mailbox, "Hello|Bob|bob@example.com\n");
				Assert.True(Ui.Until(() => balloons.Count == 2, 15));
				Assert.StartsWith("Bob (bob@example.com)|Subject : Hello|", balloons[1]);

				// One more whole recheck: the reload timer restarts, fires, and restarts when the walk ends.
				Assert.True(Ui.Until(() => form.TimerReloadAccount.Enabled, 10));
				Assert.True(Ui.Until(() => !form.TimerReloadAccount.Enabled, 5));
				Assert.True(Ui.Until(() => form.TimerReloadAccount.Enabled, 10));
				// Messages already seen are neither listed twice nor announced again.
				Assert.Equal(new[] { "Hello world", "Hello" }, Subjects(form));
				Assert.Equal(2, balloons.Count);
			}
		}

		[Fact]
		public void LogoutStopsChecking()
		{
			Ui.Fresh("Welcome|Ann|ann@example.com");
			using (MainForm form = Ui.Start())
			{
				Ui.SignIn(form);
				Assert.True(Ui.Until(() => form.lvCollection.Items.Count == 1, 10));
				// Clicking the same button while signed in logs out.
				form.btnLogin.PerformClick();
				Assert.Equal("&Login", form.btnLogin.Text);
				Assert.False(form.txtUsername.ReadOnly || form.txtPassword.ReadOnly);
				Assert.False(form.TimerDetect.Enabled || form.TimerReloadAccount.Enabled);
			}
		}

		[Fact]
		public void AutoLoginSignsInAtStart()
		{
			Ui.Fresh("Welcome|Ann|ann@example.com");
			using (MainForm first = Ui.Start())
			{
				first.txtUsername.Text = Ui.User;
				first.txtPassword.Text = Ui.Password;
				first.cbAutoLogin.Checked = true;
				first.btnSaveSettings.PerformClick();
			}
			// Reload drops the in-memory values, so the next form reads only what Save stored.
			My.MySettingsProperty.Settings.Reload();
			// No SignIn call here: the form must sign in on its own from the saved AutoLogin
			// choice.
			using (MainForm next = Ui.Start(false))
			{
				var balloons = Ui.Balloons(next);
				Assert.Equal("&Logout", next.btnLogin.Text);
				Assert.True(Ui.Until(() => balloons.Count == 1, 10));
				Assert.Equal(new[] { "Welcome" }, Subjects(next));
			}
		}
	}
}
