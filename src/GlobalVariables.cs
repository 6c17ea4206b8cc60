namespace Gmail_Notifier_Pro
{
	/// <summary>
	/// The feed's entries as Loginer and ReloadAccount read them, walked by TimerDetect one per tick.
	/// </summary>
	static class GlobalVariables
	{
		public static short tempCounter;
		public static short mailCount;
		public static string[] emailFrom;
		public static string[] emailMessages;
		public static string[] emailAdress;
	}
}
