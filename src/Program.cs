using System.Windows.Forms;

namespace Gmail_Notifier_Pro
{
	static class Program
	{
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
