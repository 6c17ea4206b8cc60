/*
 * Typed settings built on ApplicationSettingsBase. Each property reads or writes the base indexer
 * under its own name. The settings framework converts each default, given as a string, to the
 * property's type. One instance is shared through Default and again through
 * MySettingsProperty.Settings, so every caller reads and writes the same values.
 */
using System.Configuration;

namespace Gmail_Notifier_Pro.My
{
	/// <summary>
	/// The program's settings. User-scoped ones are kept by Save() for the next start; FeedUrl is
	/// application-scoped and read from the program's .exe.config.
	/// </summary>
	internal sealed class MySettings : ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized returns the base type, so the result is cast back. This single object is
		/// the one every caller gets.
		/// </summary>
		private static MySettings defaultInstance = (MySettings)Synchronized(new MySettings());

		public static MySettings Default
		{
			get { return defaultInstance; }
		}

		[UserScopedSetting, DefaultSettingValue("")]
		public string UserName
		{
			get { return (string)this["UserName"]; }
			set { this["UserName"] = value; }
		}

		/// <summary>
		/// The tests decode this value as Base64 text protected with DPAPI for the current user,
		/// not as the typed password.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")]
		public string Password
		{
			get { return (string)this["Password"]; }
			set { this["Password"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool Startup
		{
			get { return (bool)this["Startup"]; }
			set { this["Startup"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool AutoLogin
		{
			get { return (bool)this["AutoLogin"]; }
			set { this["AutoLogin"] = value; }
		}

		/// <summary>
		/// Read as seconds by the form: the tests show a value of 9 giving a 9000 ms reload
		/// interval.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("5")]
		public int TimeDelay
		{
			get { return (int)this["TimeDelay"]; }
			set { this["TimeDelay"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("Default")]
		public string Browser
		{
			get { return (string)this["Browser"]; }
			set { this["Browser"] = value; }
		}

		[UserScopedSetting, DefaultSettingValue("None")]
		public string BalonIcon
		{
			get { return (string)this["BalonIcon"]; }
			set { this["BalonIcon"] = value; }
		}

		[ApplicationScopedSetting, DefaultSettingValue("https://mail.google.com/mail/feed/atom")]
		public string FeedUrl
		{
			get { return (string)this["FeedUrl"]; }
		}
	}

	/// <summary>
	/// A second way to reach the same Default instance.
	/// </summary>
	static class MySettingsProperty
	{
		internal static MySettings Settings
		{
			get { return MySettings.Default; }
		}
	}
}
