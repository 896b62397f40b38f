using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Talsatro {
	/// <summary>
	/// Progress of a save: a message line, a progress bar and a log. While processing its button
	/// closes the window; afterwards it shows the saved file, and "Open File" opens it.
	/// </summary>
	public partial class FormProcessing : Form {
		public bool isProcessing;
		public string ShowFile;
		//
		public FormProcessing() {
			InitializeComponent();
		}
		//
		#region Called by frmMain
		public void SetShowButtonText(string sText) {
			button_Show.Text = sText;
		}
		//
		public void SetMessage(string sMsg) {
			label_Message.Text = sMsg;
		}
		//
		public void AddLogItem(string sItem) {
			listBox_Log.Items.Add(sItem);
			listBox_Log.TopIndex = listBox_Log.Items.Count - 1;
		}
		//
		public void SetProgressBarValue(int nValue) {
			progressBar1.Value = Math.Max(0, Math.Min(100, nValue));
		}
		//
		public void ShowOpenFileButton(bool bShow) {
			button_OpenFile.Visible = bShow;
		}
		#endregion
		//
		#region Buttons
		private void button_Show_Click(object sender, EventArgs e) {
			if (isProcessing) {
				Close();
				return;
			}
			Open(Path.GetDirectoryName(ShowFile));
		}
		//
		private void button_OpenFile_Click(object sender, EventArgs e) {
			Open(ShowFile);
		}
		//
		private void Open(string sPath) {
			try {
				Process.Start(sPath);
			} catch (Exception ex) {
				Trace.WriteLine("FormProcessing: cannot open " + sPath + ": " + ex.Message);
			}
		}
		#endregion
	}
}
