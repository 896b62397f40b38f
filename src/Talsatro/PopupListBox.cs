using System;
using System.Windows.Forms;

namespace Talsatro {
	/// <summary>
	/// The list shown in a popup by the settings window. Choosing an item (click or Enter) closes
	/// the popup with Close(), which commits it; Escape or a click outside leaves it as it was.
	/// </summary>
	public partial class PopupListBox : UserControl {
		public PopupListBox() {
			InitializeComponent();
		}
		//
		public string Selected { get; private set; }
		//
		public int ItemHeight {
			get { return listBox1.ItemHeight; }
		}
		//
		public void Populate_ListBox1(string[] items, string selected) {
			listBox1.Items.Clear();
			listBox1.Items.AddRange(items);
			listBox1.SelectedIndex = Array.IndexOf(items, selected);
			Selected = selected;
		}
		//
		#region Choosing
		private void listBox1_MouseClick(object sender, MouseEventArgs e) {
			Choose();
		}
		//
		private void listBox1_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Enter) {
				Choose();
			}
		}
		//
		private void Choose() {
			if (listBox1.SelectedItem == null) return;
			Selected = (string)listBox1.SelectedItem;
			// The popup hosting this control; Close() tells it to commit.
			((ToolStripDropDown)Parent).Close();
		}
		#endregion
	}
}
