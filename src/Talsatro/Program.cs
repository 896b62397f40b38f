using System;
using System.Windows.Forms;

namespace Talsatro {
	static class Program {
		/// <summary>
		/// The main entry point: the main window, until it is closed.
		/// </summary>
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frmMain());
		}
	}
}
