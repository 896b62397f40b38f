/*
 * Shows the program's options in a two-pane window: a list of option sections on the left, and on
 * the right a grid of the chosen section's entries with the selected entry's description below it.
 * Sections and entries come from frmMain.settings. Choosing a section rebuilds the grid, whose
 * hidden columns hold each entry's type, range, description and section name. Values change
 * through inline edits clamped to a range, drop-down popups for choices and hot-keys, or a
 * save-file dialog. Each path writes the value and a change time into the matching settings entry
 * and raises ValueChanged with the grid row. Window size, position and splitter distance are
 * restored from that same settings object and written back to it once loading has finished.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Speech.Synthesis;

namespace Talsatro {
	public partial class frmSettings : Form {
		//
		public event ValueChangedEventHandler ValueChanged;
		/// <summary>
		/// Handlers receive the grid row whose settings entry has just been updated, so they can
		/// read its section, property and value cells.
		/// </summary>
		public delegate void ValueChangedEventHandler (DataGridViewRow row) ;
		//
		private PopupListBox popupListBox;
		/// <summary>
		/// Each popup is a Popup wrapper around a content control; the Closed handlers reach the
		/// content through the sender and read the user's choice from it.
		/// </summary>
		private PopupControl.Popup popup_ListBox;
		private PopupHotkey popupHotkey;
		private PopupControl.Popup popup_Hotkey;
		//
		private bool _bIgnore_WindowSizeChanged;
		private bool _bIgnore_WindowLocationChanged;
		private bool _bIgnore_SplitterDistanceChanged;
		/// <summary>
		/// Stays false until FrmSettings_Load has restored geometry and filled the list, so the
		/// move, resize and splitter handlers skip the events raised during restore.
		/// </summary>
		private bool _loaded;
		//
		public bool wasWindowClosed;
		//
		#region Constructor
		public frmSettings() {
			// Builds the controls only; settings, popups and list items are set up later, in the
			// Load handler.
			InitializeComponent();
		}
		//
		private void FrmSettings_Load(object sender, EventArgs e) {
			// Geometry is restored before _loaded is set, so the resulting move and resize events
			// are not written back to the settings.
			Settings_Load();
			Setup_PopupListBox();
			Setup_PopupHotkey();
			// Replaces the designer's placeholder list items with one item per settings section.
			ListView_Load();
			_loaded = true;
			wasWindowClosed = false;
			if (listView1.Items.Count > 0) {
				// Selecting the first section after _loaded is true makes
				// ListView1_SelectedIndexChanged fill the grid.
				listView1.Items[0].Selected = true;
			}
		}
		#endregion
		//
		#region PopupControls
		private void Setup_PopupListBox() {
			popup_ListBox = new PopupControl.Popup(popupListBox = new PopupListBox());
			// Popups slide open and closed only when the system's combo-box animation setting is
			// on.
			if (SystemInformation.IsComboBoxAnimationEnabled) {
				popup_ListBox.ShowingAnimation = PopupControl.PopupAnimations.Slide | PopupControl.PopupAnimations.TopToBottom;
				popup_ListBox.HidingAnimation = PopupControl.PopupAnimations.Slide | PopupControl.PopupAnimations.BottomToTop;
			} else {
				popup_ListBox.ShowingAnimation = popup_ListBox.HidingAnimation = PopupControl.PopupAnimations.None;
			}
			popup_ListBox.Closed += popup_ListBox_Closed;
		}
		private void Setup_PopupHotkey() {
			popup_Hotkey = new PopupControl.Popup(popupHotkey = new PopupHotkey());
			if (SystemInformation.IsComboBoxAnimationEnabled) {
				popup_Hotkey.ShowingAnimation = PopupControl.PopupAnimations.Slide | PopupControl.PopupAnimations.TopToBottom;
				popup_Hotkey.HidingAnimation = PopupControl.PopupAnimations.Slide | PopupControl.PopupAnimations.BottomToTop;
			} else {
				popup_Hotkey.ShowingAnimation = popup_Hotkey.HidingAnimation = PopupControl.PopupAnimations.None;
			}
			popup_Hotkey.Closed += popup_Hotkey_Closed;
		}
		//
		private void popup_ListBox_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
			// Only a close made by a Close call commits the choice; clicking outside the popup or
			// dismissing it from the keyboard leaves the value unchanged.
			if (e.CloseReason != ToolStripDropDownCloseReason.CloseCalled) return;
			if (gridSettings.SelectedRows.Count != 1) return; // do nothing if multiple rows are selected
			//
			PopupListBox pp = ((sender as PopupControl.Popup).Content as PopupListBox);
			Trace.WriteLine ("popup_ListBox_Closed  " + pp.Selected);
			//
			int rIdx = gridSettings.SelectedRows[0].Index;
			DataGridViewRow row = gridSettings.Rows[rIdx];
			// The new value goes first to the visible cell and then to the settings entry, which
			// is found through the row's hidden section and property cells.
			row.Cells["value"].Value = pp.Selected;
			//
			string section = row.Cells["section"].Value.ToString();
			JsonOptionsSection osection = frmMain.settings.Options_GetSection (section);
			//
			string property = row.Cells["property"].Value.ToString();
			JsonOptionsEntry oentry = osection.Options_GetEntry (property);
			//
			oentry.Value = pp.Selected;
			oentry.Changed = DateTime.Now.ToString();
			//
			if (ValueChanged != null) {
				ValueChanged (row);
			}
		}
		//
		private void popup_Hotkey_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
			//
			if (e.CloseReason != ToolStripDropDownCloseReason.CloseCalled) return;
			// The grid does not allow multi-select, so a count other than one means no row is
			// selected.
			if (gridSettings.SelectedRows.Count != 1) return; // do nothing if multiple rows are selected
			//
			PopupHotkey pp = ((sender as PopupControl.Popup).Content as PopupHotkey);
			Trace.WriteLine ("popup_Hotkey_Closed  " + pp.Hotkeys);
			//
			int rIdx = gridSettings.SelectedRows[0].Index;
			DataGridViewRow row = gridSettings.Rows[rIdx];
			row.Cells["value"].Value = pp.Hotkeys;
			//
			string section = row.Cells["section"].Value.ToString();
			JsonOptionsSection osection = frmMain.settings.Options_GetSection (section);
			//
			string property = row.Cells["property"].Value.ToString();
			JsonOptionsEntry oentry = osection.Options_GetEntry (property);
			//
			Trace.WriteLine ("Hotkey Closed:  OLD: " + oentry.Value + "  NEW: " + pp.Hotkeys );
			//
			bool bUnregistered = frmMain.hook.UnRegisterHotKey (oentry.Value);
			if (!bUnregistered) {
				Trace.WriteLine ("Failed to unregister Hot-Key: " + oentry.Value);
			}
			//
			bool bRegistered = frmMain.hook.RegisterHotKey (pp.Hotkeys);
			if (!bRegistered) {
				Trace.WriteLine ("Failed to register Hot-Key: " + pp.Hotkeys);
				// The old hot-key stays in force, and the row shows it again.
				frmMain.hook.RegisterHotKey (oentry.Value);
				row.Cells["value"].Value = oentry.Value;
				return;
			}
			//
			oentry.Value = pp.Hotkeys;
			oentry.Changed = DateTime.Now.ToString();
			//
			if (ValueChanged != null) {
				ValueChanged (row);
			}
		}
		#endregion
		//
		#region OptionsWindow Load, Close, Location and Size events
		private void Settings_Load () {
			this.Width = frmMain.settings.Settings_Window.Width;
			this.Height = frmMain.settings.Settings_Window.Height;
			//
			_bIgnore_SplitterDistanceChanged = true; // collapse...
			// A distance of 0 is first raised to 100 before the stored distance is applied; the
			// ignore flag keeps splitter1_SplitterMoved from saving either step.
			splitter1.SplitterDistance = (splitter1.SplitterDistance == 0) ? 100 : splitter1.SplitterDistance;
			splitter1.SplitterDistance = frmMain.settings.Settings_Window.Splitter_Distance;
			SetDesktopLocation (frmMain.settings.Settings_Window.Left, frmMain.settings.Settings_Window.Top);
			_bIgnore_SplitterDistanceChanged = false; // ...un-collapse
		}
		//
		private void FrmSettings_FormClosed(object sender, FormClosedEventArgs e) {
			wasWindowClosed = true;
		}
		//
		private void frmSettings_LocationChanged(object sender, EventArgs e) {
			// Moves during loading are not stored, so the restored position is not overwritten by
			// intermediate values.
			if (!_loaded) return;
			if (_bIgnore_WindowLocationChanged) return;
			//
			frmMain.settings.Settings_Window.Left = DesktopLocation.X;
			frmMain.settings.Settings_Window.Top = DesktopLocation.Y;
		}
		//
		private void frmSettings_SizeChanged (object sender, EventArgs e) {
			if (!_loaded) return;
			if (_bIgnore_WindowSizeChanged) return;
			//
			frmMain.settings.Settings_Window.Width = this.Width;
			frmMain.settings.Settings_Window.Height = this.Height;
			//
			splitter1.Invalidate();
		}
		#endregion
		//
		#region Grid and ListView Events
		private void DGV_Row_AddEntry(JsonOptionsSection ss, JsonOptionsEntry se, bool IsError) {
			// Fills one grid row from a settings entry, with the type deciding the icon, whether a
			// "..." button appears, and whether the value cell can be typed into.
			int row_idx = -1;
			DataGridViewTextBoxCell cell_value;
			Image img = null;
			string sButton = "";
			bool ReadOnly = false;
			bool Visible = true;
			string Desc = se.Desc;
			switch (se.Type) {
			case "font-name":
			case "voice-name":
			case "orient":
			case "hot-key":
			case "yes-no":
			case "bool":
				sButton = "...";
				img = imageList2.Images[se.Type];
				ReadOnly = true;
				break;
			case "save-file":
				sButton = "...";
				img = imageList2.Images[se.Type];
				ReadOnly = true;
				// For a log-file entry, the placeholder in the description is replaced by the
				// current path, so the description text shows the file in use.
				Desc = Desc.Replace("{$LOGTO}", se.Value);
				break;
			case "string":
			case "float":
			// Free-text types stay editable and show no button; their input is checked in
			// gridSettings_CellEndEdit.
			case "int":
				img = imageList2.Images[se.Type];
				break;
			case "read-only":
				img = imageList2.Images[se.Type];
				ReadOnly = true;
				break;
			case "hidden":
				img = imageList2.Images[se.Type];
				ReadOnly = true;
				// Hidden entries are still added as rows, so they stay in the grid but are not
				// shown.
				Visible = false;
				break;
			// Any other type keeps an editable cell with no icon and no button.
			default:
				break;
			}
			// The array order must match the grid's column order: icon, property, type, value,
			// range, more, desc, section.
			row_idx = gridSettings.Rows.Add(new object[] { img, se.Name, se.Type, se.Value, se.Range, sButton, Desc, ss.Section});
			cell_value = (DataGridViewTextBoxCell)gridSettings.Rows [row_idx].Cells ["value"];
			cell_value.ReadOnly = ReadOnly;
			gridSettings.Rows [row_idx].Visible = Visible;

			// Here IsError marks a failed license check: the value cell is painted red.
			if (IsError)
				cell_value.Style.BackColor = Color.Red;
		}
		//
		private void gridSettings_SelectionChanged(object sender, EventArgs e) {
			if (gridSettings.SelectedRows.Count == 0)
				return;
			//
			int rIdx = gridSettings.SelectedRows [0].Index;
			// Shows the hidden description cell of the selected row in the read-only box below the
			// grid.
			richText_Description.Text = (string)gridSettings.Rows [rIdx].Cells ["desc"].Value;
		}
		//
		private void ListView_Load () {
			listView1.Items.Clear ();
			//
			for (int s = 0; s < frmMain.settings.Options.Count; s++) {
				JsonOptionsSection section = frmMain.settings.Options [s];
				// Items are added in the same order as Options, so an item's index doubles as the
				// section index used in ListView1_SelectedIndexChanged.
				ListViewItem item = listView1.Items.Add (section.Section);
				item.ImageKey = (section.Image == null) ? "Default" : section.Image;
			}
		}
		//
		private async void ListView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_loaded) return;
			if (listView1.Items.Count == 0) return;
			//
			bool bValidated = false;

			int rIdx = ListView_GetSelectedItem_Index ();
			if (rIdx == -1)
				return;
			//
			JsonOptionsSection section = frmMain.settings.Options [rIdx];
			//
			gridSettings.Rows.Clear();
			//
			if (section.Section == Sects.Name (SectNames.License)) {
				// For the license section the key is validated first, and the rows are built only
				// after the await; bValidated becomes true when validation fails, so it flags an
				// error, not a success.
				bool lOK = await frmMain.frm_Main.ValidateKey();
				bValidated = (!lOK);
			}
			//
			for (int p = 0; p < section.Properties.Count; p++) {
				//
				JsonOptionsEntry property = section.Properties [p];
				DGV_Row_AddEntry (section, property, bValidated);
			}
		}
		//
		private int ListView_GetSelectedItem_Index()
		{
			// Returns the index of the first selected item, or -1 when none is selected, which
			// happens briefly while the selection moves.
			int idx = -1;
			//
			for (int  i = 0; i < listView1.Items.Count; i++) {
				ListViewItem item = listView1.Items [i];
				//
				if (item.Selected) {
					idx = i;
					break;
				}
			}
			//
			return idx;
		}
		//
		private void gridSettings_CellContentClick(object sender, DataGridViewCellEventArgs e) {
			DataGridView g = (DataGridView)sender;
			// Header clicks have row index -1 and are ignored; only clicks on an enabled button
			// cell open an editor.
			if ((g.Columns [e.ColumnIndex] is DataGridViewDisableButtonColumn) && (e.RowIndex >= 0)) {
				DataGridViewDisableButtonCell b = g.Rows [e.RowIndex].Cells [e.ColumnIndex] as DataGridViewDisableButtonCell;
				if (b.Enabled) {
					Trace.WriteLine ("cell button clicked...");
					// The choice of editor comes from the hidden type column, filled by
					// DGV_Row_AddEntry.
					string sType = (string)g.Rows [e.RowIndex].Cells ["type"].Value;
					switch (sType) {
					case "font-name":
					case "voice-name":
					case "orient":
					case "yes-no":
					case "bool":
						ShowPopup_ListBox (sType, e.RowIndex);
						break;
					case "hot-key":
						ShowPopup_Hotkey (sType, e.RowIndex);
						break;
					case "save-file":
						ShowSaveAs_Dialog (sType, e.RowIndex);
						break;
						//
					default:
						break;
					}
				}
			}
		}
		//
		private void ShowPopup_ListBox(string sType, int RowIndex) {
			string val = gridSettings.Rows [RowIndex].Cells ["value"].Value as string;
			//
			string[] data;
			switch (sType) {
			case "bool":
				data = new string[] { "True", "False" };
				break;
			case "yes-no":
				data = new string[] { "Yes", "No" };
				break;
			case "orient":
				data = new string[] { "Vertical", "Horizontal" };
				break;
			case "voice-name":
				data = Populate_Array_VoiceNames();
				break;
			case "font-name":
				data = Populate_Array_FontNames();
				break;
			default:
				data = new string[] { "ERROR!" };
				break;
			}
			//
			popupListBox.Populate_ListBox1 (data, val);
			// Height is capped at 8 rows: two choices give ItemHeight*2+4, while 40 fonts give
			// ItemHeight*8+4 and the list scrolls.
			int h = (data.Length > 7) ? 8 : data.Length;
			popup_ListBox.Height = popupListBox.ItemHeight * h + 4;
			//
			Rectangle r1 = gridSettings.GetCellDisplayRectangle (icon.Index, RowIndex, true);
			Rectangle r2 = gridSettings.GetCellDisplayRectangle (property.Index, RowIndex, true);
			Rectangle r3 = gridSettings.GetCellDisplayRectangle (value.Index, RowIndex, true);
			//
			int x = (splitter1.Panel2.Left + gridSettings.Left + r1.Left);
			int y = (splitter1.Panel2.Top + gridSettings.Top + r1.Top + r1.Height);
			// The popup spans the icon, property and value columns together.
			popup_ListBox.Width = r1.Width + r2.Width + r3.Width;
			popup_ListBox.Show (this, x, y);
		}
		//
		private void ShowPopup_Hotkey(string sType, int RowIndex) {
			string val = gridSettings.Rows [RowIndex].Cells ["value"].Value as string;
			Rectangle r = PopupHotkey_GetArea (RowIndex);
			//
			popupHotkey.Hotkeys = val;
			popupHotkey.SetFocusToText ();
			//
			popup_Hotkey.Width = r.Width;
			popup_Hotkey.Height = r.Height;
			popup_Hotkey.Show (this, r.X, r.Y);
		}
		//
		private void ShowSaveAs_Dialog(string sType, int RowIndex) {
			string oldval = gridSettings.Rows [RowIndex].Cells ["value"].Value as string;
			//
			SaveFileDialog s = new SaveFileDialog ();
			s.Filter = "log files (*.log)|*.log|All files (*.*)|*.*";
			s.FilterIndex = 1;
			s.RestoreDirectory = true;
			s.Title = "Save Log to file";
			//
			if (File.Exists (oldval)) {
				s.InitialDirectory = Path.GetDirectoryName (oldval);
			} else {
				string fp = Application.ExecutablePath;
				string exedir = Path.GetDirectoryName (fp);
				s.InitialDirectory = exedir;
				s.FileName = "ClipBoard-Speaker.log";
			}
			// A cancelled dialog keeps the old path.
			string newval = oldval;
			if (s.ShowDialog () == DialogResult.OK) {
				newval = s.FileName;
			}
			s.Dispose ();
			//
			DataGridViewRow row = gridSettings.Rows[RowIndex];
			row.Cells["value"].Value = newval;
			//
			string section = row.Cells["section"].Value.ToString();
			JsonOptionsSection osection = frmMain.settings.Options_GetSection (section);
			//
			string property = row.Cells["property"].Value.ToString();
			JsonOptionsEntry oentry = osection.Options_GetEntry (property);
			//
			oentry.Value = (string)row.Cells["value"].Value;
			oentry.Changed = DateTime.Now.ToString();
			//
			if (ValueChanged != null)
				ValueChanged (row);
		}
		//
		private Rectangle PopupHotkey_GetArea (int RowIndex) {
			Rectangle r1 = gridSettings.GetCellDisplayRectangle(icon.Index, RowIndex, true);
			Rectangle r2 = gridSettings.GetCellDisplayRectangle (property.Index, RowIndex, true);
			Rectangle r3 = gridSettings.GetCellDisplayRectangle(value.Index, RowIndex, true);
			//
			int x = (splitter1.Panel2.Left + gridSettings.Left + r1.Left);
			int y = (splitter1.Panel2.Top + gridSettings.Top + r1.Top + r1.Height);
			int w = r1.Width + r2.Width + r3.Width;
			// Keeps the popup's current height, so only position and width follow the row.
			int h = popup_Hotkey.Height;
			return new Rectangle(x, y, w, h);
		}
		//
		private string[] Populate_Array_VoiceNames()
		{
			// The returned names keep the synthesizer's order of installed voices.
			ReadOnlyCollection<System.Speech.Synthesis.InstalledVoice> installedVoices = frmMain.talking.Synth.GetInstalledVoices ();
			//
			string[] items = new string[installedVoices.Count];
			for (int i = 0; i < installedVoices.Count; i++) {
				InstalledVoice voice = installedVoices [i];
				items [i] = voice.VoiceInfo.Name;
			}
			//
			return items;
		}
		//
		private string[] Populate_Array_FontNames()
		{
			System.Drawing.Text.InstalledFontCollection installedFontCollection = new System.Drawing.Text.InstalledFontCollection ();
			//
			System.Drawing.FontFamily[] fontFamilies = installedFontCollection.Families;
			//
			string[] items = new string[fontFamilies.Length];
			for (int i = 0; i < fontFamilies.Length; i++) {
				items [i] = fontFamilies [i].Name;
			}
			// Names are copied out as strings before the font collection is disposed.
			installedFontCollection.Dispose ();
			//
			return items;
		}
		//
		private void splitter1_SplitterMoved(object sender, SplitterEventArgs e) {
			if (!_loaded) return;
			if (_bIgnore_SplitterDistanceChanged) return;
			//
			frmMain.settings.Settings_Window.Splitter_Distance = splitter1.SplitterDistance;
		}
		//
		private void gridSettings_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
			Trace.WriteLine ("CellEndEdit: " + e.RowIndex + "." + e.ColumnIndex);
			//
			if (gridSettings.SelectedRows.Count != 1) return; // do nothing if multiple rows are selected
			//
			int rIdx = gridSettings.SelectedRows[0].Index;
			DataGridViewRow row = gridSettings.Rows[rIdx];
			//
			string sType = row.Cells ["type"].Value as string;
			string sValue = row.Cells ["value"].Value as string;
			string sRange = row.Cells ["range"].Value as string;
			//
			bool ok = ValueRangeCheck (sRange, ref sValue, sType);
			if (!ok) {
				row.Cells ["value"].Value = sValue;
			}
			//
			string section = row.Cells["section"].Value.ToString();
			JsonOptionsSection osection = frmMain.settings.Options_GetSection (section);
			//
			string property = row.Cells["property"].Value.ToString();
			JsonOptionsEntry oentry = osection.Options_GetEntry (property);
			
			oentry.Value = sValue;
			oentry.Changed = DateTime.Now.ToString();
			
			if (ValueChanged != null)
				ValueChanged(row);
		}
		//
		private bool ValueRangeCheck(string sRange, ref string sValue, string sType) {
			bool bInRange = true; // default: OK, value allowed
			// Range is "min,max"; it is applied only when the split gives exactly two parts and
			// the type is int or float, and any other case passes unchecked. Example: range
			// "0,100" with value "150" gives sValue "100" and returns false.
			string[] range = (sRange == null) ? new string[]{ } : sRange.Split(',');
			if (range.Length == 2) {
				switch (sType) {
				case "int":
					int iMin, iMax, iValue;
					int.TryParse (range [0], out iMin);
					int.TryParse (range [1], out iMax);
					// Text that fails to parse counts as 0, so with range "1,10" an input of "abc"
					// is reset to "1".
					int.TryParse (sValue, out iValue);
					if (iValue < iMin) {
						bInRange = false; // check failed
						sValue = iMin.ToString (); // reset value
					}
					if (iValue > iMax) {
						bInRange = false; // check failed
						sValue = iMax.ToString (); // reset value
					}
					break;
				case "float":
					float fMin, fMax, fValue;
					float.TryParse (range [0], out fMin);
					float.TryParse (range [1], out fMax);
					float.TryParse (sValue, out fValue);
					if (fValue < fMin) {
						bInRange = false; // check failed
						sValue = fMin.ToString (); // reset value
					}
					if (fValue > fMax) {
						bInRange = false; // check failed
						sValue = fMax.ToString (); // reset value
					}
					break;
				}
			}
			//
			return bInRange;
		}
		#endregion
		//
		#region Event Handlers (mainly forwarded)
		private void ButtonCloseClick(object sender, EventArgs e) {
			// Closing raises FormClosed, which sets wasWindowClosed.
			Close();
		}
		//
		private void FrmSettings_KeyPress(object sender, KeyPressEventArgs e) {
		}
		#endregion
	}
}
