using System.Windows.Forms;

namespace Gmail_Notifier_Pro
{
	static class Program
	{
		static void Main()
		{
			MainForm form = new MainForm();
			Application.Run(form);
			// Mono's NotifyIcon(IContainer) does not join the form's components, so the closed form
			// leaves the tray icon to a finalizer that hangs or crashes the exit.
			form.SysTray.Dispose();
		}
	}
}
