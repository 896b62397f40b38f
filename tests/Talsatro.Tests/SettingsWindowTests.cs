/*
 * Drives the settings window as a user would and checks that its edits reach the main window, the
 * stored settings and the keyboard hook. Open clicks the menu, waits until the window is loaded
 * and active, then selects a section in the list and waits until the grid shows that section's
 * rows. ClickMore and Choose open a row's "..." popup and pick an item with Enter.
 * PressInHotkeyPopup types keys into the hot-key popup and commits them the same way. All control
 * access runs through Ui.On so that it happens on the UI thread, and a popup must be opened by
 * ClickMore before Choose or PressInHotkeyPopup can use it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Talsatro.Tests {
	public class SettingsWindowTests {
		/// <summary>Opens the settings window from the menu on a section, as a user does.</summary>
		static frmSettings Open(string section) {
			Ui.Click("MenuItem_Settings");
			frmSettings settings = Ui.Get<frmSettings>(Ui.Main, "frm_Settings");
			// A popup opened before the window manager has activated the window would close again.
			Ui.WaitFor(() => Ui.Get<bool>(settings, "_loaded") && Form.ActiveForm == settings);
			ListView list = Ui.Get<ListView>(settings, "listView1");
			Ui.On(() => list.Items.Cast<ListViewItem>().First(i => i.Text == section).Selected = true);
			// The grid keeps the previous section's rows until the selection change has been
			// handled, so the wait checks the first row's section.
			Ui.WaitFor(() => Grid(settings).Rows.Count > 0 && (string)Grid(settings).Rows[0].Cells["section"].Value == section);
			return settings;
		}

		static DataGridView Grid(frmSettings settings) {
			return Ui.Get<DataGridView>(settings, "gridSettings");
		}

		/// <summary>Selects the property's row and clicks its "..." button.</summary>
		static void ClickMore(frmSettings settings, string property) {
			Ui.On(() => {
				DataGridView grid = Grid(settings);
				DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["property"].Value == property);
				// Only the target row stays selected, as after a real click, so later reads of
				// SelectedRows see this property.
				grid.ClearSelection();
				row.Selected = true;
				Ui.Call(settings, "gridSettings_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["more"].Index, row.Index));
			});
		}

		/// <summary>Picks an item in the open list popup with the keyboard.</summary>
		static void Choose(frmSettings settings, string item) {
			Ui.On(() => {
				PopupListBox popup = Ui.Get<PopupListBox>(settings, "popupListBox");
				ListBox list = Ui.Get<ListBox>(popup, "listBox1");
				list.SelectedItem = item;
				// Enter in the list is what commits the choice and closes the popup.
				Ui.Call(popup, "listBox1_KeyDown", list, new KeyEventArgs(Keys.Enter));
			});
		}

		[Fact]
		public void ListPopupChangesTheMainWindowAndEscapeLeavesTheValue() {
			frmMain main = Ui.Start();
			frmSettings settings = Open("General");
			// The window starts on top by default, so the popup has something to switch off.
			Assert.True(Ui.On(() => main.TopMost));
			ClickMore(settings, "Always On Top");
			Choose(settings, "False");
			Ui.WaitFor(() => !main.TopMost);
			// The choice must reach the stored settings as well as the window.
			Assert.False(frmMain.settings.General_MainWindow_AlwaysOnTop);

			// Closed by another reason than Close(), the popup commits nothing.
			ClickMore(settings, "Always On Top");
			Ui.On(() => {
				ListBox list = Ui.Get<ListBox>(Ui.Get<PopupListBox>(settings, "popupListBox"), "listBox1");
				list.SelectedItem = "True";
				Ui.Get<PopupControl.Popup>(settings, "popup_ListBox").Close(ToolStripDropDownCloseReason.Keyboard);
			});
			Assert.False(frmMain.settings.General_MainWindow_AlwaysOnTop);
			Ui.On(() => settings.Close());

			settings = Open("Playlist");
			ClickMore(settings, "Continuous Play");
			Choose(settings, "False");
			// The Playlist choice is mirrored by the Continuous toolbar button's Checked state.
			Ui.WaitFor(() => !Ui.Get<ToolStripButton>(main, "toolButton_Continuous").Checked);
			Ui.On(() => settings.Close());

			settings = Open("Text Area");
			ClickMore(settings, "Highlight Text");
			Choose(settings, "False");
			Ui.WaitFor(() => !Ui.Get<ToolStripButton>(main, "toolButton_Highlight").Checked);
			Assert.False(frmMain.settings.TextArea_HighlightText);
			Ui.Close();
		}

		[Fact]
		public void TypedVolumeIsClampedToItsRangeAndReachesTheTrackbar() {
			frmMain main = Ui.Start();
			frmSettings settings = Open("Text to Speech");
			Ui.On(() => {
				DataGridView grid = Grid(settings);
				DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["property"].Value == "Voice Volume");
				grid.ClearSelection();
				row.Selected = true;
				row.Cells["value"].Value = "150";
				Ui.Call(settings, "gridSettings_CellEndEdit", grid, new DataGridViewCellEventArgs(row.Cells["value"].ColumnIndex, row.Index));
				// The cell is rewritten with the clamped value during the end-edit handler itself,
				// so 150 becomes 100 at once.
				Assert.Equal("100", row.Cells["value"].Value);
			});
			Assert.Equal(100, frmMain.settings.TextToSpeech_VoiceVolume);
			Assert.Equal(100, Ui.On(() => Ui.Get<ToolStripTrackBarItem>(main, "trackBar_Volume").TrackBar.Value));
			// The clamped value must reach the setting, the trackbar and the synthesizer.
			Assert.Equal(100, Ui.On(() => frmMain.talking.Synth.Volume));
			Ui.Close();
		}

		/// <summary>Presses the keys in the property's hot-key popup, then Enter.</summary>
		static void PressInHotkeyPopup(frmSettings settings, string property, Keys keys, string shown) {
			ClickMore(settings, property);
			Ui.On(() => {
				PopupHotkey popup = Ui.Get<PopupHotkey>(settings, "popupHotkey");
				TextBox text = Ui.Get<TextBox>(popup, "textBox1");
				Ui.Call(popup, "textBox1_KeyDown", text, new KeyEventArgs(keys));
				// The popup's Hotkeys text shows the keys in a form such as "Ctrl+Alt+K" before
				// Enter commits them.
				Assert.Equal(shown, popup.Hotkeys);
				Ui.Call(popup, "textBox1_KeyDown", text, new KeyEventArgs(Keys.Enter));
			});
		}

		[Fact]
		public void NewHotkeyReplacesTheOldOneInSettingsAndHook() {
			Ui.Start();
			frmSettings settings = Open("Playlist");
			PressInHotkeyPopup(settings, "Play", Keys.Control | Keys.Alt | Keys.K, "Ctrl+Alt+K");
			JsonOptionsEntry play = frmMain.settings.Options_GetSection("Playlist").Options_GetEntry("Play");
			Assert.Equal("Ctrl+Alt+K", play.Value);
			// HotkeyList is the hook's registry, keyed by hot-key text, so a replaced key must
			// leave it as well as enter it.
			Dictionary<string, int> hotkeys = Ui.Get<Dictionary<string, int>>(frmMain.hook, "HotkeyList");
			Assert.Contains("Ctrl+Alt+K", hotkeys.Keys);
			Assert.DoesNotContain("Ctrl+Alt+P", hotkeys.Keys);

			// Modifiers alone cannot be registered: the old hot-key stays, in the row too.
			PressInHotkeyPopup(settings, "Play", Keys.Control | Keys.Alt | Keys.Menu, "Ctrl+Alt");
			Assert.Equal("Ctrl+Alt+K", play.Value);
			Assert.Contains("Ctrl+Alt+K", hotkeys.Keys);
			// The grid row must show the kept hot-key again, not the rejected "Ctrl+Alt".
			Assert.Equal("Ctrl+Alt+K", Ui.On(() => Grid(settings).SelectedRows[0].Cells["value"].Value));
			Ui.Close();
		}

		[Fact]
		public void LicenseValuesShowRedWhileTheKeyIsNotValidated() {
			Ui.Start();
			frmSettings settings = Open("License");
			// Every value cell in the License section is checked, not only the key itself.
			Assert.All(Ui.On(() => Grid(settings).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["value"].Style.BackColor).ToArray()),
				color => Assert.Equal(Color.Red, color));
			Ui.Close();
		}
	}
}
