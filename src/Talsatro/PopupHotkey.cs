using System.Windows.Forms;
using Utilities;

namespace Talsatro {
	/// <summary>
	/// The hot-key editor shown in a popup by the settings window: a key combination pressed in the
	/// text box shows as its hot-key text, and Enter closes the popup with Close(), which commits it.
	/// </summary>
	public partial class PopupHotkey : UserControl {
		public PopupHotkey() {
			InitializeComponent();
		}
		//
		public string Hotkeys {
			get { return textBox1.Text; }
			set { textBox1.Text = value; }
		}
		//
		public void SetFocusToText() {
			textBox1.Focus();
			textBox1.SelectAll();
		}
		//
		private void textBox1_KeyDown(object sender, KeyEventArgs e) {
			e.SuppressKeyPress = true;
			if (e.KeyCode == Keys.Enter) {
				// The popup hosting this control; Close() tells it to commit.
				((ToolStripDropDown)Parent).Close();
				return;
			}
			string sVal = "";
			if (KeyboardHook.ModKeysToStr(e.Modifiers, e.KeyCode, ref sVal)) {
				textBox1.Text = sVal;
			}
		}
	}
}
