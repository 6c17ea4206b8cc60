/*
 * Exposes named entries of one embedded resource set as typed properties. Each getter asks the
 * shared ResourceManager for a fixed key on every read, so nothing is cached here. Images come
 * back through GetObject and a cast to Bitmap. The alert sound comes through GetStream as an
 * unmanaged memory stream.
 */
using System.Drawing;
using System.IO;
using System.Resources;

namespace Gmail_Notifier_Pro.My.Resources
{
	/// <summary>
	/// The images and the alert sound of My\Resources.resx. The art is missing: every image is a
	/// blank placeholder and alert is a short silent WAV.
	/// </summary>
	static class Resources
	{
		/// <summary>
		/// The base name must match the embedded .resources name in this assembly; otherwise the
		/// first getter throws MissingManifestResourceException instead of returning null.
		/// </summary>
		private static readonly ResourceManager resourceMan = new ResourceManager("Gmail_Notifier_Pro.Resources", typeof(Resources).Assembly);

		/// <summary>
		/// Each read returns a new stream that the caller owns and should dispose. GetStream
		/// returns null when no entry has this key, and throws InvalidOperationException if the
		/// entry is not a stream.
		/// </summary>
		internal static UnmanagedMemoryStream alert
		{
			get { return resourceMan.GetStream("alert"); }
		}

		internal static Bitmap Password
		{
			// The cast throws InvalidCastException if the entry is not a Bitmap; a missing key
			// gives null, which the cast lets through. The getters below all follow this pattern.
			get { return (Bitmap)resourceMan.GetObject("Password"); }
		}

		internal static Bitmap UserPics
		{
			get { return (Bitmap)resourceMan.GetObject("UserPics"); }
		}

		internal static Bitmap LogoPics
		{
			get { return (Bitmap)resourceMan.GetObject("LogoPics"); }
		}

		internal static Bitmap SettingsPics
		{
			get { return (Bitmap)resourceMan.GetObject("SettingsPics"); }
		}

		internal static Bitmap AboutIcon
		{
			get { return (Bitmap)resourceMan.GetObject("AboutIcon"); }
		}

		internal static Bitmap ExitPics
		{
			get { return (Bitmap)resourceMan.GetObject("ExitPics"); }
		}

		internal static Bitmap AutoLogin
		{
			get { return (Bitmap)resourceMan.GetObject("AutoLogin"); }
		}

		internal static Bitmap Startup
		{
			get { return (Bitmap)resourceMan.GetObject("Startup"); }
		}

		internal static Bitmap InternetExplorer
		{
			get { return (Bitmap)resourceMan.GetObject("InternetExplorer"); }
		}

		internal static Bitmap Chrome
		{
			get { return (Bitmap)resourceMan.GetObject("Chrome"); }
		}

		internal static Bitmap Default
		{
			// This Default is a resource key and has nothing to do with MySettings.Default.
			get { return (Bitmap)resourceMan.GetObject("Default"); }
		}

		internal static Bitmap Firefox
		{
			get { return (Bitmap)resourceMan.GetObject("Firefox"); }
		}

		internal static Bitmap TimerDelay
		{
			get { return (Bitmap)resourceMan.GetObject("TimerDelay"); }
		}

		internal static Bitmap ErrorPics
		{
			get { return (Bitmap)resourceMan.GetObject("ErrorPics"); }
		}

		internal static Bitmap WarningPics
		{
			get { return (Bitmap)resourceMan.GetObject("WarningPics"); }
		}

		internal static Bitmap InfoPics
		{
			get { return (Bitmap)resourceMan.GetObject("InfoPics"); }
		}

		internal static Bitmap EmptyPics
		{
			get { return (Bitmap)resourceMan.GetObject("EmptyPics"); }
		}
	}
}
