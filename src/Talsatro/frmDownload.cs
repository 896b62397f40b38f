using System;
using System.Windows.Forms;

namespace Talsatro {
	/// <summary>
	/// Opened by About's "Check for Update": the program's name and running version.
	/// </summary>
	public partial class frmDownload : Form {
		public bool wasWindowClosed;
		//
		public frmDownload() {
			InitializeComponent();
			label_Version.Text = Application.ProductName + "  version: " + Application.ProductVersion;
		}
		//
		private void frmDownload_FormClosed(object sender, FormClosedEventArgs e) {
			wasWindowClosed = true;
		}
		//
		private void buttonClose_Click(object sender, EventArgs e) {
			Close();
		}
	}
}
