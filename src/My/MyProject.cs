/*
 * Holds one shared Microsoft.VisualBasic Computer object, created once and returned by the
 * Computer property.
 */
namespace Gmail_Notifier_Pro.My
{
	static class MyProject
	{
		private static readonly Microsoft.VisualBasic.Devices.Computer m_Computer = new Microsoft.VisualBasic.Devices.Computer();

		internal static Microsoft.VisualBasic.Devices.Computer Computer
		{
			get { return m_Computer; }
		}
	}
}
