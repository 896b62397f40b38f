/*
 * Runs a clipboard-to-speech playlist window. With monitoring on, each text copy reported through
 * the clipboard viewer chain in WndProc becomes grid rows through the Add handler and may start
 * playback. The shared TalkingState synthesizer speaks the rows, and its SpeakStarted,
 * SpeakProgress and SpeakCompleted handlers drive highlighting, the progress bar and row status;
 * in continuous mode they also start the next enabled row. Audio saves swap those handlers for
 * saving ones and redirect the synthesizer output until the save completes. Settings load from a
 * per-executable folder on Load and are saved, with the playlist, on closing; a license check
 * lifts feature limits.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

using System.Speech.Synthesis;
using Utilities;

namespace Talsatro
{
	public partial class frmMain : Form
	{
		#region User32.dll ClipBoard Monitoring imports Section  --  Start
		/// <summary>
		/// Clipboard viewer messages handled in WndProc: the first reports that the clipboard
		/// content changed, the second that a viewer is leaving the chain.
		/// </summary>
		const int WM_DRAWCLIPBOARD = 0x308;
		const int WM_CHANGECBCHAIN = 0x030D;
		/// <summary>
		/// Next window in the clipboard viewer chain, as returned by SetClipboardViewer on Load.
		/// Each WM_DRAWCLIPBOARD is forwarded to it, and WM_CHANGECBCHAIN replaces it when that
		/// window leaves the chain.
		/// </summary>
		IntPtr _chainedWnd = IntPtr.Zero;

		/// <summary>
		/// Adds this window to the clipboard viewer chain and returns the window that was first in
		/// the chain before, which then becomes the one this window forwards messages to.
		/// </summary>
		[DllImport("user32.dll")]
		static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);

		[DllImport("user32.dll")]
		static extern bool ChangeClipboardChain(
			IntPtr hWndRemove,   // handle to window to remove
			IntPtr hWndNewNext   // handle to next window
		);

		/// <summary>
		/// Used to pass clipboard chain messages on to _chainedWnd.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);
		#endregion User32.dll ClipBoard Monitoring imports Section  --  End

		/// <summary>
		/// Single synthesizer state used by playback and by every save path; it is created in
		/// TalkingState_Load during Load, so code that reads talking.Synth relies on Load having
		/// reached that point.
		/// </summary>
		public static TalkingState talking;
		/// <summary>
		/// Set to this form only after Load has registered the hot-keys.
		/// </summary>
		public static frmMain frm_Main;
		/// <summary>
		/// Replaced by AppSettings_Load with the stored settings when a file exists; every handler
		/// then reads and writes this instance, and AppSettings_Save writes it out on closing.
		/// </summary>
		public static JsonAppSettings settings = new JsonAppSettings();
		/// <summary>
		/// Global hot-key hook: Setup_KeyboardHooks registers keys on it and routes its KeyPressed
		/// event to hook_KeyPressed.
		/// </summary>
		public static Utilities.KeyboardHook hook = new Utilities.KeyboardHook();
		/// <summary>
		/// Pixel height of one text line, measured on the first highlighted word and reused to
		/// decide when the text box must scroll.
		/// </summary>
		int _lineHeight = 0;
		/// <summary>
		/// Span of the last highlighted word, so the next progress event can clear its colour
		/// before marking the next word; both are reset to 0 on completion and when highlighting is
		/// turned off.
		/// </summary>
		int _lastrichText_SelectionStart = 0;
		int _lastrichText_SelectionLength = 0;
		frmSettings frm_Settings;
		frmAbout frm_About;
		/// <summary>
		/// Prompt now being spoken, set by SpeakStarted and cleared by SpeakCompleted.
		/// </summary>
		Prompt currentPrompt;
		/// <summary>
		/// Counts clicks on the Title header that find an ascending glyph;
		/// gridQue_ColumnHeaderMouseClick uses it to end the cycle in playlist order, and
		/// DGV_DeSerialize raises it when it restores a title sort.
		/// </summary>
		int _titleAscending = 0;
		/// <summary>
		/// Progress window shared by the save commands; it is reused while it exists and replaced
		/// once disposed.
		/// </summary>
		FormProcessing prc;
		/// <summary>
		/// Buffer the synthesizer writes wave data into during a single MP3 save;
		/// savingMP3_SpeakCompleted converts it to _saveAsMP3_filepath and disposes it.
		/// </summary>
		MemoryStream _saveAsMP3_wave;
		string _saveAsMP3_filepath;
		/// <summary>
		/// The prompt a single save speaks; the saving handlers pass over any other completion, such
		/// as that of the speech the save cancelled.
		/// </summary>
		Prompt _savingPrompt;
		/// <summary>
		/// Set when a voice is picked while the synthesizer is not Ready; talking_SpeakCompleted
		/// then selects the stored voice and clears the flag.
		/// </summary>
		bool _bVoiceName_Changed = false;

		#region Constructors
		public frmMain()
		{
			InitializeComponent();
		}
		#endregion

		#region Control Event Handlers
		/// <summary>
		/// Registers every option entry of type hot-key whose value parses, plus a fixed
		/// Ctrl+NumPad1. Values that do not parse are skipped silently, and failed registrations
		/// are only traced. hook_KeyPressed is attached once at the end, so a second call would
		/// attach it a second time.
		/// </summary>
		private void Setup_KeyboardHooks()
		{
			// register the event that is fired after the key press.

			int nSections = settings.Options.Count;
			for(int i=0; i<nSections; i++)
			{
				JsonOptionsSection optSect = settings.Options[i];
				int nEntries = optSect.Properties.Count;
				for(int x=0; x<nEntries; x++)
				{
					JsonOptionsEntry optEntry= optSect.Properties[x];
					if (optEntry.Type == "hot-key")
					{
						Utilities.ModifierKeys modKeys = Utilities.ModifierKeys.None;
						System.Windows.Forms.Keys keys = Keys.None;
						// ModKeysFromStr fills modKeys and keys from text such as "Ctrl+Alt+P" and
						// returns whether it could parse it.
						bool bParsed = Utilities.KeyboardHook.ModKeysFromStr(optEntry.Value, ref modKeys, ref keys);
						if (bParsed == true)
						{
							bool bRegistered = hook.RegisterHotKey(modKeys, keys);
							if (bRegistered == false)
							{
							Trace.WriteLine("Failed to register Hot-Key: " + optEntry.Name + ": " + modKeys + ", " + keys);
							}
						}
					}
				}
			}

			// special case to copy text to clipboard
			Utilities.ModifierKeys modKeysCopy = Utilities.ModifierKeys.None;
			System.Windows.Forms.Keys keysCopy = Keys.None;
			// Ctrl+NumPad1 is not one of the options, so it is registered by hand; hook_KeyPressed
			// matches it last.
			bool bRetVal = Utilities.KeyboardHook.ModKeysFromStr("Ctrl+NumPad1", ref modKeysCopy, ref keysCopy);
			if (bRetVal == true)
			{
				bool bRetReg = hook.RegisterHotKey(modKeysCopy, keysCopy);
				if (bRetReg == false)
				{
				Trace.WriteLine("Failed to register Hot-Key: Ctrl+NumPad1: " + modKeysCopy + ", " + keysCopy);
				}
			}

			hook.KeyPressed +=
				new EventHandler<KeyPressedEventArgs>(hook_KeyPressed);
		}

		/// <summary>
		/// Reads each binding from the settings again on every press and compares it with the
		/// pressed modifiers and key, in this order: Play, Stop, Restore, Minimize, Enable and
		/// Disable monitoring, then Ctrl+NumPad1. The first match acts and returns, so if two
		/// bindings are the same, only the earlier one ever runs.
		/// </summary>
		async void hook_KeyPressed(object sender, KeyPressedEventArgs e)
		{
			JsonOptionsSection optSect = settings.Options_GetSection(Sects.Name(SectNames.Playlist));
			JsonOptionsEntry optEntry = optSect.Options_GetEntry(Sects.Name(SectPlaylist.Play));
			Utilities.ModifierKeys modKeysPlay = Utilities.ModifierKeys.None;
			System.Windows.Forms.Keys keysPlay = Keys.None;
			bool bRetPlay = Utilities.KeyboardHook.ModKeysFromStr(optEntry.Value, ref modKeysPlay, ref keysPlay);
			if (bRetPlay == true)
			{
				// Both the modifiers and the key must equal the pressed pair; a stored
				// "Ctrl+Alt+P" matches only when Ctrl and Alt are held with P.
				if ((modKeysPlay == e.Modifier) && (keysPlay == e.Key))
				{
					Trace.WriteLine("Playlist: Play selected entry");
					// PerformClick runs the Play button's own Click handler, so the hot-key
					// behaves exactly like the button.
					this.toolButton_Play.PerformClick();
					return;
				}
			}

			optSect = settings.Options_GetSection(Sects.Name(SectNames.Playlist));
			optEntry = optSect.Options_GetEntry(Sects.Name(SectPlaylist.Stop));
			Utilities.ModifierKeys modKeysStop = Utilities.ModifierKeys.None;
			System.Windows.Forms.Keys keysStop = Keys.None;
			bool bRetStop = Utilities.KeyboardHook.ModKeysFromStr(optEntry.Value, ref modKeysStop, ref keysStop);
			if (bRetStop == true)
			{
				if ((modKeysStop == e.Modifier) && (keysStop == e.Key))
				{
					Trace.WriteLine("Playlist: Stop selected entry");
					this.toolButton_Stop.PerformClick();
					return;
				}
			}

			optSect = settings.Options_GetSection(Sects.Name(SectNames.General));
			optEntry = optSect.Options_GetEntry(Sects.Name(SectGeneral.Restore_Window));
			Utilities.ModifierKeys modKeysRestore = Utilities.ModifierKeys.None;
			System.Windows.Forms.Keys keysRestore = Keys.None;
			bool bRetRestore = Utilities.KeyboardHook.ModKeysFromStr(optEntry.Value, ref modKeysRestore, ref keysRestore);
			if (bRetRestore == true)
			{
				if ((modKeysRestore == e.Modifier) && (keysRestore == e.Key))
				{
					Trace.WriteLine("Restore Main Window");
					if (this.WindowState == FormWindowState.Maximized)
					{
					this.WindowState = FormWindowState.Minimized;
					}
					this.WindowState = FormWindowState.Normal;

					// Turning TopMost on and back to its previous value raises the window above
					// the others without changing whether it stays on top.
					bool topMost = this.TopMost;
					this.TopMost = true;
					this.TopMost = topMost;
					return;
				}
			}

			optSect = settings.Options_GetSection(Sects.Name(SectNames.General));
			optEntry = optSect.Options_GetEntry(Sects.Name(SectGeneral.Minimize_Window));
			Utilities.ModifierKeys modKeysMinimize = Utilities.ModifierKeys.None;
			System.Windows.Forms.Keys keysMinimize = Keys.None;
			bool bRetMinimize = Utilities.KeyboardHook.ModKeysFromStr(optEntry.Value, ref modKeysMinimize, ref keysMinimize);
			if (bRetMinimize == true)
			{
				if ((modKeysMinimize == e.Modifier) && (keysMinimize == e.Key))
				{
					Trace.WriteLine("Minimize Main Window");
					this.WindowState = FormWindowState.Minimized;
					return;
				}
			}

			optSect = settings.Options_GetSection(Sects.Name(SectNames.Clipboard));
			optEntry = optSect.Options_GetEntry(Sects.Name(SectClipboard.Enable_Monitoring));
			Utilities.ModifierKeys modKeysEnable = Utilities.ModifierKeys.None;
			System.Windows.Forms.Keys keysEnable = Keys.None;
			bool bRetEnable = Utilities.KeyboardHook.ModKeysFromStr(optEntry.Value, ref modKeysEnable, ref keysEnable);
			if (bRetEnable == true)
			{
				if ((modKeysEnable == e.Modifier) && (keysEnable == e.Key))
				{
					Trace.WriteLine("Enable Monitoring");
					// Only the flag changes; WndProc reads it on each clipboard change, so copies
					// start or stop becoming rows right away.
					settings.Clipboard_Monitor = true;
					return;
				}
			}

			optSect = settings.Options_GetSection(Sects.Name(SectNames.Clipboard));
			optEntry = optSect.Options_GetEntry(Sects.Name(SectClipboard.Disable_Monitoring));
			Utilities.ModifierKeys modKeysDisable = Utilities.ModifierKeys.None;
			System.Windows.Forms.Keys keysDisable = Keys.None;
			bool bRetDisable = Utilities.KeyboardHook.ModKeysFromStr(optEntry.Value, ref modKeysDisable, ref keysDisable);
			if (bRetDisable == true)
			{
				if ((modKeysDisable == e.Modifier) && (keysDisable == e.Key))
				{
					Trace.WriteLine("Disable Monitoring");
					settings.Clipboard_Monitor = false;
					return;
				}
			}

			// special case to copy text to clipboard
			Utilities.ModifierKeys modKeysCopy = Utilities.ModifierKeys.None;
			System.Windows.Forms.Keys keysCopy = Keys.None;
			bool bRetVal = Utilities.KeyboardHook.ModKeysFromStr("Ctrl+NumPad1", ref modKeysCopy, ref keysCopy);
			if (bRetVal == true)
			{
				if ((modKeysCopy == e.Modifier) && (keysCopy == e.Key))
				{
					Trace.WriteLine("Copy Text");
					// allow 1 second delay to finish typing where your text cursor is
					await Task.Delay(1000);
					// Ctrl+C goes to whichever window has focus after the wait; with monitoring
					// on, WndProc then turns the copied text into a row.
					System.Windows.Forms.SendKeys.Send("^c");
					return;
				}
			}
		}

		/// <summary>
		/// Order matters here. Settings load before the clipboard viewer, the synthesizer and the
		/// hooks read them. _loaded is set only afterwards, so change handlers fired by that setup
		/// return early. The stored playlist is loaded after _loaded is set, and the license check
		/// runs last.
		/// </summary>
		private async void FrmMain_Load(object sender, EventArgs e)
		{
			Trace.WriteLine("Environment.Is64BitProcess: " + Environment.Is64BitProcess);
			// For Mono, which makes a tool strip panel's rows at its first layout, and there puts a
			// strip it widens back where the strip stood: Volume and Speed get their widths, and the
			// panel its one row, before AppSettings_Load narrows the window. Mono also leaves the
			// items that come back from a strip's overflow at their overflow places until the
			// strip's next layout; toolStrip3 and toolStrip7 are laid out twice before they show.
			toolStripContainer1.BottomToolStripPanel.SuspendLayout();
			toolStrip4.Width = toolStrip4.PreferredSize.Width;
			toolStrip5.Width = toolStrip5.PreferredSize.Width;
			toolStripContainer1.BottomToolStripPanel.ResumeLayout();
			toolStrip3.PerformLayout();
			toolStrip7.PerformLayout();

			// Shows an ascending glyph on the hidden order column, the order the playlist keeps by
			// default.
			int nColIndex = this.gridQue.Columns["order"].Index;
			DataGridViewColumnHeaderCell cellHeader = this.gridQue.Columns[nColIndex].HeaderCell;
			cellHeader.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;

			AppSettings_Load();
			// Points Globals at the loaded settings, which AppSettings_Load put in place of the
			// defaults, so the logs follow the stored paths and flags.
			Globals.settings = settings;
			RecentsDropdown_Populate();

			// Add our window to the Clipboard Chain
			_chainedWnd = SetClipboardViewer(this.Handle);

			// Creates the synthesizer and wires its events, then applies the loaded voice, volume
			// and rate, so it must follow AppSettings_Load.
			TalkingState_Load();

			// setup keyboard hooks for Hot-Keys
			Setup_KeyboardHooks();

			frm_Main = this;
			_loaded = true;

			// Restores the playlist saved on the last close; because _loaded is already true, the
			// selection it makes fills the text boxes.
			DGV_LoosePlaylistItems_AutoLoad();

			// Awaited, so the window stays usable while the license is checked; features stay
			// limited until then, because _isLimited starts true.
			bool bRetVal = await this.ValidateKey();
			Usage_Log_Append("App Started");
		}

		private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The playlist is saved while the grid and synthesizer are still intact, before the
			// chain, the synthesizer and the settings are shut down.
			DGV_LoosePlaylistItems_AutoSave();

			// Remove our window from the Clipboard Chain
			ChangeClipboardChain(this.Handle, _chainedWnd);
			// ChangeClipboardChain takes this window out of the chain and links its successor in
			// its place, so the stored handle is no longer needed.
			_chainedWnd = IntPtr.Zero;

			TalkingState_UnLoad();

			AppSettings_Save();

			// From here on the handlers that check _loaded, such as size and location changes
			// during teardown, return early.
			_loaded = false;
			Usage_Log_Append("App Ended");
		}

		/// <summary>
		/// False until Load finishes its setup. Change handlers return early while it is false, so
		/// setting controls from the stored settings does not write back into those settings.
		/// </summary>
		bool _loaded = false;
		/// <summary>
		/// Stores the window size in the settings block of the current orientation, so each layout
		/// remembers its own size; skipped while a layout switch sets the size itself.
		/// </summary>
		private void FrmMain_SizeChanged(object sender, EventArgs e)
		{
			if (_loaded == false)
			{
				return;
			}

			if (_bIgnore_WindowSizeChanged == true)
			{
				return;
			}

			if (splitter1.Orientation == Orientation.Vertical)
			{
				settings.Main_Window_Vertical.Width = this.Width;
				settings.Main_Window_Vertical.Height = this.Height;
			}
			else
			{
				settings.Main_Window_Horizontal.Width = this.Width;
				settings.Main_Window_Horizontal.Height = this.Height;
			}

			splitter1.Invalidate();
		}

		/// <summary>
		/// Same per-orientation bookkeeping as the size handler, for the window position.
		/// </summary>
		private void FrmMain_LocationChanged(object sender, EventArgs e)
		{
			if (_loaded == false)
			{
				return;
			}

			if (_bIgnore_WindowLocationChanged == true)
			{
				return;
			}

			if (splitter1.Orientation == Orientation.Vertical)
			{
				settings.Main_Window_Vertical.Left = this.DesktopLocation.X;
				settings.Main_Window_Vertical.Top = this.DesktopLocation.Y;
			}
			else
			{
				settings.Main_Window_Horizontal.Left = this.DesktopLocation.X;
				settings.Main_Window_Horizontal.Top = this.DesktopLocation.Y;
			}
		}

		/// <summary>
		/// Adds the pending clipboard text as one or more rows, or the text area when that text is
		/// empty, because Row_Add falls back to it. It then selects the first new row, unless
		/// continuous playback is speaking. _clipboardText is cleared at the end, so a later manual
		/// click adds the text area.
		/// </summary>
		private void toolButton_AddEntry_Click(object sender, EventArgs e)
		{
			// if is Limited, the text must be a portion
			if ((IsLimited == true) && (_clipboardText.Length > 148))
			{
			_clipboardText = _clipboardText.Substring(0, 148);
			}

			int newRowIndex = 0;
			if ((settings.Clipboard_SplitParagraphs == true) && (_clipboardText.Length > 0))
			{
				string[] splitString = _clipboardText.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
				// The count before adding is the index of the first row this split adds.
				newRowIndex = gridQue.Rows.Count;
				bool bUpper = false;
				int nEmpty = 0;
				string sCombined = "";
				for (int i = 0; i < splitString.Length; i++)
				{
					bool bEmpty = (splitString[i].Length == 0);
					if (bEmpty == true)
					{
						nEmpty++;
					}
					else
					{
						bUpper = false;
						if (settings.Clipboard_SplitNewlineUppercase == true)
						{
							bUpper = Regex.IsMatch(splitString[i], @"^([A-Z_]){1,}(?=[A-Z]|\s)");
						}

						// An empty line or an uppercase start closes the collected paragraph; if
						// nothing has been collected yet, as at the first line, no row is added.
						if ((nEmpty > 0) || (bUpper == true))
						{
							if (sCombined.Length > 0)
							{
							Row_Add(sCombined);
							}

							nEmpty = 0;
							sCombined = "";
						}

						bool bNextEmpty = false;
						// A line followed by an empty line, and the last line, get no trailing
						// "\n", so rows never end with a newline.
						if (i < splitString.Length - 1)
						{
							bNextEmpty = (splitString[i + 1].Length == 0);
							sCombined += splitString[i] + (bNextEmpty ? "" : "\n");
						}
						else
						{
							sCombined += splitString[i];
						}
					}
				}

				if (sCombined.Length > 0)
				{
				Row_Add(sCombined);
				}
			}
			else
			{
				newRowIndex = Row_Add(_clipboardText);
			}

			bool bPlaying = settings.Playlist_IsContinuousPlay;
			// While continuous play is speaking, the selection is left alone: SpeakProgress
			// highlights only when the playing row is the selected one, and moving the selection
			// would swap the text area's content.
			if ((talking.Synth.State == SynthesizerState.Speaking) && (bPlaying == true))
			{
				// do nothing
			}
			else
			{
				gridQue.ClearSelection();
				// The bounds check covers a split that added no row at all, for example clipboard
				// text made only of empty lines.
				if ((newRowIndex < gridQue.Rows.Count) && (gridQue.Rows.Count > 0))
				{
				gridQue.Rows[newRowIndex].Selected = true;
				gridQue.FirstDisplayedScrollingRowIndex = newRowIndex;
				}
			}

			// The speak column header tooltip shows how many rows are enabled.
			gridQue.Columns["speak"].ToolTipText = "Enabled: " + GetEnabledRows();

			toolButton_RemoveEntry.Enabled = true;
			toolButton_Play.Enabled = true;
			toolButton_Save.Enabled = true;
			toolButton_Markup.Enabled = true;
			_clipboardText = "";
		}

		/// <summary>
		/// A row that is being spoken is not removed at once. It is marked "Remove" and stopped,
		/// and Completed_CheckNextRow drops it when the cancelled speech completes, provided it is
		/// still the selected row.
		/// </summary>
		private void toolButton_RemoveEntry_Click(object sender, EventArgs e)
		{
			if (this.gridQue.SelectedRows.Count > 0)
			{
				int rowPlaying = gridQue.GetRowIndexForStatus("Play");
				int rowSelected = gridQue.SelectedRows[0].Index;

				if (rowSelected == rowPlaying)
				{
					gridQue.Rows[rowPlaying].Cells["action"].Value = "Remove";
					Gen_Stop_Click();
				}
				else
				{
				this.gridQue.Rows.RemoveAt(this.gridQue.SelectedRows[0].Index);
				}
			}

			// Resets the text boxes and disables the row buttons if this emptied the grid.
			CheckIfPlaylistIsClear();
		}

		/// <summary>
		/// Swaps the selected row with the one below by removing and reinserting it, and rewrites
		/// both order values so that a later sort on the order column keeps the new position. For
		/// example, with orders 3 and 4, the row now above takes 3 and the moved row takes 4.
		/// </summary>
		private void toolButton_MoveDown_Click(object sender, EventArgs e)
		{
			if (this.gridQue.SelectedRows.Count != 1)
			{
				return;
			}

			int rowA = gridQue.SelectedRows[0].Index;
			// The last row has nowhere to go.
			if (rowA + 1 <= this.gridQue.Rows.Count -1)
			{
			this.gridQue.ClearSelection();

			DataGridViewRow dgvA = this.gridQue.Rows[rowA];
			// A row with no order value uses its current index instead.
			int newRowOrder = (dgvA.Cells["order"].Value == null) ? dgvA.Index : (int)dgvA.Cells["order"].Value;
			gridQue.Rows.Remove(dgvA);

			DataGridViewRow dgvB = this.gridQue.Rows[rowA];
			dgvB.Cells["order"].Value = newRowOrder;

			int rowB = rowA + 1;
			gridQue.Rows.Insert(rowB, dgvA);
			DataGridViewRow dgvC = this.gridQue.Rows[rowB];
			dgvC.Cells["order"].Value = newRowOrder + 1;

			this.gridQue.ClearSelection();
			dgvC.Selected = true;
			gridQue.FirstDisplayedScrollingRowIndex = rowB;
			}
		}

		/// <summary>
		/// Mirror of the move down: the row now below takes the moved row's order, and the moved
		/// row takes one less.
		/// </summary>
		private void toolButton_MoveUp_Click(object sender, EventArgs e)
		{
			if (this.gridQue.SelectedRows.Count != 1)
			{
				return;
			}

			int rowA = gridQue.SelectedRows[0].Index;
			if (rowA > 0)
			{
				this.gridQue.ClearSelection();

				DataGridViewRow dgvA = this.gridQue.Rows[rowA];
				int newRowOrder = (dgvA.Cells["order"].Value == null) ? dgvA.Index : (int)dgvA.Cells["order"].Value;
				gridQue.Rows.Remove(dgvA);

				DataGridViewRow dgvB = this.gridQue.Rows[rowA - 1];
				dgvB.Cells["order"].Value = newRowOrder;

				int rowB = rowA - 1;
				gridQue.Rows.Insert(rowB, dgvA);
				DataGridViewRow dgvC = this.gridQue.Rows[rowB];
				dgvC.Cells["order"].Value = newRowOrder - 1;

				this.gridQue.ClearSelection();
				dgvC.Selected = true;
				gridQue.FirstDisplayedScrollingRowIndex = rowB;
			}
		}

		/// <summary>
		/// Writes the edited title and text back to the selected row. Typing in either box enables
		/// this button; this click and any selection change disable it again.
		/// </summary>
		private void toolButton_UpdateEntry_Click(object sender, EventArgs e)
		{
			if (this.gridQue.SelectedRows.Count != 1)
			{
				return;
			}

			int row = gridQue.SelectedRows[0].Index;
			this.gridQue.Rows[row].Cells["text"].Value = richText.Text;
			this.gridQue.Rows[row].Cells["title"].Value = textTitle.Text;
			toolButton_UpdateEntry.Enabled = false;
		}

		private void toolButton_Play_Click(object sender, EventArgs e)
		{
			Gen_Play_Click();
		}

		private void toolButton_Stop_Click(object sender, EventArgs e)
		{
			Gen_Stop_Click();
		}

		/// <summary>
		/// Ignored during Load, where AppSettings_Load sets the button from the stored value.
		/// </summary>
		private void toolButton_Continuous_CheckedChanged(object sender, EventArgs e)
		{
			if (this._loaded == false)
			{
				return;
			}

			settings.Playlist_IsContinuousPlay = toolButton_Continuous.Checked;
			ContinuousPlay_UpdateImage(settings.Playlist_IsContinuousPlay);
		}

		/// <summary>
		/// Saves the text area, not the row's stored text, as one audio file. The row's markup flag
		/// picks SSML or plain speaking, and the filter picked in the dialog picks the format. The
		/// save runs asynchronously: the saving completion handlers finish it and restore the
		/// playback handlers.
		/// </summary>
		private void toolButton_Save_Click(object sender, EventArgs e)
		{
			int rowSelected = gridQue.SelectedRows.Count > 0 ? gridQue.SelectedRows[0].Index : -1;
			if (rowSelected == -1)
			{
				return;
			}

			string ext = "";
			string filepath = this.GetSaveAsAudioFilepath(ref ext);
			if (string.IsNullOrEmpty(filepath) == true)
			{
				Trace.WriteLine("Save As AUDIO:   Canceled!");
				return;
			}

			if ((prc == null) || prc.IsDisposed)
			{
			prc = new FormProcessing();
			}

			prc.Closed += Processing_Closed;
			prc.Cursor = Cursors.WaitCursor;
			prc.isProcessing = true;
			prc.SetShowButtonText("Cancel");
			prc.ShowFile = filepath;
			prc.Show(this);
			// Centres the progress window on this form.
			prc.SetDesktopLocation(this.DesktopLocation.X + (this.Width / 2) - (prc.Width / 2), this.DesktopLocation.Y + (this.Height / 2) - (prc.Height / 2));

			// check if the current item is marked up
			DataGridViewCheckBoxCell markup = this.gridQue.Rows[rowSelected].Cells["markup"] as DataGridViewCheckBoxCell;
			// Convert.ToBoolean reads the "true" and "false" strings the grid stores in its
			// check-box columns.
			bool bIsMarkup = Convert.ToBoolean(markup.Value);

			// check for limited text
			string sLimitedText = "";
			// Limited mode warns and keeps only the first 142 characters.
			if (IsLimited == true)
			{
				string title = "Limited Save";
				string msg = "Saving is Limited to 1st 142 characters.";
				MessageBox.Show(this, msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				sLimitedText = (richText.Text.Length > 142) ? richText.Text.Substring(0, 142) : richText.Text;
			}
			else
			{
			sLimitedText = richText.Text;
			}

			// ext is the filter pattern picked in the dialog, not the typed file extension;
			// picking "All files" saves nothing and closes the processing window.
			if (ext == "*.mp3")
			{
				if (bIsMarkup == true)
				{
					this.SSML_SaveAsMP3(sLimitedText, filepath);
				}
				else
				{
					this.SaveAsMP3(sLimitedText, filepath);
				}
			}
			else if (ext == "*.wav")
			{
				if (bIsMarkup == true)
				{
					this.SSML_SaveAsWAV(sLimitedText, filepath);
				}
				else
				{
					this.SaveAsWAV(sLimitedText, filepath);
				}
			}
			else
			{
				prc.Close();
			}
		}

		private void toolButton_Highlight_CheckedChanged(object sender, EventArgs e)
		{
			if (this._loaded == false)
			{
				return;
			}

			settings.TextArea_HighlightText = toolButton_Highlight.Checked;
			HighlightText_UpdateImage(settings.TextArea_HighlightText);
			HighlightText_Reset();
		}

		/// <summary>
		/// Raised while gridQue_SelectionChanged copies a row's markup flag into the button, so
		/// that copying does not wrap or unwrap the row's text.
		/// </summary>
		bool _bIgnoreMarkupCheckChanged = false;

		/// <summary>
		/// Toggling markup rewrites the selected row's text. Turning it on wraps the text area's
		/// current text in an XML declaration and a speak element; turning it off removes exactly
		/// those two strings. Unsaved edits in the text area are stored into the row as well.
		/// </summary>
		private void toolButton_Markup_CheckedChanged(object sender, EventArgs e)
		{
			if (_loaded == false)
			{
				return;
			}

			if (_bIgnoreMarkupCheckChanged == true)
			{
				return;
			}

			int rowSelected = gridQue.SelectedRows.Count > 0 ? gridQue.SelectedRows[0].Index : -1;
			if (rowSelected != -1)
			{
				DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)gridQue.Rows[rowSelected].Cells["markup"];
				cell.Value = toolButton_Markup.Checked ? cell.TrueValue : cell.FalseValue;

				this.MarkupText_UpdateImage(toolButton_Markup.Checked);

				// Add || Remove SSML Wrapper
				string text = richText.Text;
				if (toolButton_Markup.Checked == true)
				{
				string ssml_open = "<?xml version=\"1.0\"?><speak version=\"1.0\" xml:lang=\"en-US\">\n";
				string ssml_close = "\n</speak>";
					text = ssml_open + text + ssml_close;
				}
				else
				{
					text = text.Replace("<?xml version=\"1.0\"?><speak version=\"1.0\" xml:lang=\"en-US\">\n", "");
					text = text.Replace("\n</speak>", "");
				}

				this.gridQue.Rows[rowSelected].Cells["text"].Value = text;
				this.richText.Text = text;
			}
		}

		/// <summary>
		/// When the synthesizer is not Ready, the name is only stored and flagged;
		/// talking_SpeakCompleted selects it when the current speech ends.
		/// </summary>
		private void toolCombo_VoicesSelected_IndexChanged(object sender, EventArgs e)
		{
			if (this._loaded == false)
			{
				return;
			}

			string item = (string)toolCombo_Voices.SelectedItem;
			if (talking.Synth.State == SynthesizerState.Ready)
			{
				talking.Synth.SelectVoice(item);
				settings.TextToSpeech_VoiceName = item;
			}
			else
			{
				settings.TextToSpeech_VoiceName = item;
				_bVoiceName_Changed = true;
			}
		}

		private void menuItem_Layout_Horizontal_Click(object sender, EventArgs e)
		{
			Splitter1_Update_HorizontalLayout();
		}

		private void menuItem_Layout_Vertical_Click(object sender, EventArgs e)
		{
			Splitter1_Update_VerticalLayout();
		}

		/// <summary>
		/// Reuses the open options window. A new one is made, with its ValueChanged wired to
		/// PropertyValue_Changed, only when none exists or the last one was closed.
		/// </summary>
		private void menuItem_SettingsClick(object sender, EventArgs e)
		{
			if ((frm_Settings == null) || (frm_Settings.wasWindowClosed))
			{
				frm_Settings = new frmSettings();
				frm_Settings.ValueChanged += PropertyValue_Changed;
			}
  
			frm_Settings.Show(this);
			frm_Settings.BringToFront();
		}

		private void MenuItem_AboutClick(object sender, EventArgs e)
		{
			ShowAbout_Section(0);
		}

		/// <summary>
		/// In limited mode the About window opens instead of the grid being cleared.
		/// </summary>
		private void ContextMenuItem_ClearAllClick(object sender, EventArgs e)
		{
			if (CheckIsLimited() == true)
			{
				return;
			}

			gridQue.Rows.Clear();
			CheckIfPlaylistIsClear();
		}

		/// <summary>
		/// Starts true, so the app is limited until ValidateKey succeeds.
		/// </summary>
		bool _isLimited = true;
		public bool IsLimited
		{
			get	{ return this._isLimited; }
			set 
			{
				Trace.WriteLine("isLimited:  Old; " + this._isLimited + "  New: " + value);
				this._isLimited = value; }
		}

		/// <summary>
		/// Returns true after showing the About window at section 1 when the app is limited;
		/// callers stop on true.
		/// </summary>
		private bool CheckIsLimited()
		{
			if (IsLimited == false)
			{
				return false;
			}

			ShowAbout_Section(1);
			return true;
		}

		/// <summary>
		/// Opens or reuses the About window, centres it on this form and switches it to the given
		/// section; the About menu passes 0 and blocked features pass 1.
		/// </summary>
		private void ShowAbout_Section(int section_index)
		{
			if ((frm_About == null) || (frm_About.wasWindowClosed))
			{
				frm_About = new frmAbout();
			}
			frm_About.Show(this);

			int newX = this.DesktopLocation.X + (this.Width / 2) - (frm_About.Width / 2);
			int newY = this.DesktopLocation.Y + (this.Height / 2) - (frm_About.Height / 2);

			frm_About.SetDesktopLocation(newX, newY);
			frm_About.ChangeToSection(section_index);
			frm_About.BringToFront();
		}

		/// <summary>
		/// Appends the rows of the chosen playlist file after the current ones, then moves the file
		/// to the top of the recent list.
		/// </summary>
		private void ContextMenuItem_ImportClick(object sender, EventArgs e)
		{
			string filepath = ShowOpenJSON_GetFilepath();
			if (string.IsNullOrEmpty(filepath) == true)
			{
			Trace.WriteLine("Save As JSON:   Canceled!");
			return;
			}

			bool bIsAvailable = File.Exists(filepath);
			if (bIsAvailable == false)
			{
				return;
			}

			DGV_DeSerialize(filepath);
			Usage_Log_Append("Importing Playlist from file: " + filepath);
			Recents_AddEntry(filepath);
			RecentsDropdown_Populate();
		}

		/// <summary>
		/// Writes the whole grid as JSON. The dialog does not ask about overwriting, and any
		/// existing file is deleted before writing.
		/// </summary>
		private void ContextMenuItem_ExportClick(object sender, EventArgs e)
		{
			if (CheckIsLimited() == true)
			{
				return;
			}

			string filepath = ShowSaveAsJSON_GetFilepath();
			if (! string.IsNullOrEmpty(filepath))
			{
				if (File.Exists(filepath))
				{
					File.Delete(filepath);
				}

				string json = DGV_Serialize();
				File.WriteAllText(filepath, json);
				Usage_Log_Append("Exporting Playlist to file: " + filepath);
				Recents_AddEntry(filepath);
				RecentsDropdown_Populate();
			}
		}

		/// <summary>
		/// Applies the slider to the synthesizer and the settings; ignored during Load, where
		/// Talking_Init sets both directly.
		/// </summary>
		private void trackBar_Volume_ValueChanged(object sender, EventArgs e)
		{
			if (this._loaded == false)
			{
				return;
			}

			int ndx = this.trackBar_Volume.TrackBar.Value;
			talking.Synth.Volume = ndx;
			toolTip1.SetToolTip(trackBar_Volume.TrackBar, trackBar_Volume.TrackBar.Value.ToString());
			settings.TextToSpeech_VoiceVolume = ndx;
		}

		/// <summary>
		/// The designer gives this slider a range of -5 to 5, and the value goes straight into the
		/// synthesizer's Rate.
		/// </summary>
		private void trackBar_VoiceRate_ValueChanged(object sender, EventArgs e)
		{
			if (this._loaded == false)
			{
				return;
			}

			int ndx = this.trackBar_VoiceRate.TrackBar.Value;
			talking.Synth.Rate = ndx;
			toolTip1.SetToolTip(trackBar_VoiceRate.TrackBar, trackBar_VoiceRate.TrackBar.Value.ToString());
			settings.TextToSpeech_VoiceRate = ndx;
		}

		/// <summary>
		/// Remembers the splitter distance for the current orientation, except while code sets it
		/// during a layout change.
		/// </summary>
		private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
		{
			if (_loaded == false)
			{
				return;
			}

			if (_bIgnore_SplitterDistanceChanged == true)
			{
				return;
			}

			if (splitter1.Orientation == Orientation.Vertical)
			{
				settings.Main_Window_Vertical.Splitter_Distance = splitter1.SplitterDistance;
			}
			else
			{
				settings.Main_Window_Horizontal.Splitter_Distance = splitter1.SplitterDistance;
			}
		}

		/// <summary>
		/// Any key typed in the title while the grid has rows enables Update Entry.
		/// </summary>
		private void textTitle_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (gridQue.Rows.Count > 0)
			{
				toolButton_UpdateEntry.Enabled = true;
			}
		}

		private void richText_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (gridQue.Rows.Count > 0)
			{
				toolButton_UpdateEntry.Enabled = true;
			}
		}

		private void richText_BackColorChanged(object sender, EventArgs e)
		{
		}

		private void richText_ReadOnlyChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Loads the newly selected row into the title and text boxes, resets the progress bar to
		/// that text's word count, and sets Play, Stop and Markup to match whether this row is the
		/// one playing. The markup button is set with _bIgnoreMarkupCheckChanged raised, so its
		/// handler does not rewrite the text.
		/// </summary>
		private void gridQue_SelectionChanged(object sender, EventArgs e)
		{
			if (this._loaded == false)
			{
				return;
			}

			if (this.gridQue.SelectedRows.Count != 1)
			{
				return;
			}

			int rowPlaying   = this.gridQue.GetRowIndexForStatus("Play");
			int rowSelected = this.gridQue.SelectedRows[0].Index;
			// Mono selects a row added to an empty grid before it sets the row's values, so the
			// cells may still be empty here.
			this.textTitle.Text = Convert.ToString(this.gridQue.Rows[rowSelected].Cells["title"].Value);
			this.richText.Text = Convert.ToString(this.gridQue.Rows[rowSelected].Cells["text"].Value);
			this.richText.SelectionStart = 0;
			this.richText.ScrollToCaret();
			this.richText.SelectionLength = 0;

			// progressBar1.Value needs to be >= progressBar1.Minimum and <= progressBar1.Maximum
			this.progressBar1.Maximum = this.richText.Text.WordCount();
			this.progressBar1.Value = 0;
			this.progressBar1.BackColor = Color.PaleGreen;
			this.progressBar1.ForeColor = Color.DarkGreen;
			toolTip1.SetToolTip(this.progressBar1, this.progressBar1.Value + " of " + this.progressBar1.Maximum);
			this.toolButton_UpdateEntry.Enabled = false;

			// The buttons change only while some row is playing: a different row shows Play and
			// allows markup, and the playing row shows Pause and Stop.
			if (rowPlaying != -1)
			{
				if (rowPlaying != rowSelected)
				{
					this.toolButton_Stop.Enabled = false;
					this.toolButton_Play.Image = Resource1.control_play_blue;
					this.toolButton_Markup.Enabled = true;
				}
				else
				{
					this.toolButton_Stop.Enabled = true;
					this.toolButton_Play.Image = Resource1.control_pause_blue;
					this.toolButton_Markup.Enabled = false;
				}			
			}

			DataGridViewCheckBoxCell markup = (DataGridViewCheckBoxCell)gridQue.Rows[rowSelected].Cells["markup"];
			this._bIgnoreMarkupCheckChanged = true;
			this.toolButton_Markup.Checked = Convert.ToBoolean(markup.Value);
			this.menuItem_SSML.Enabled = this.toolButton_Markup.Checked;
			this.MarkupText_UpdateImage(this.toolButton_Markup.Checked);
			this._bIgnoreMarkupCheckChanged = false;

			MoveUpDownArrows_CheckEnabled();
		}

		/// <summary>
		/// Clicking the speak cell flips that row's enabled flag between the string values "true"
		/// and "false"; the grid is read-only, so the flag is changed here instead of by editing
		/// the cell.
		/// </summary>
		private void gridQue_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex == -1)
			{
				return;
			}

			int row     = e.RowIndex;
			if (e.ColumnIndex == this.gridQue.Columns["speak"].DisplayIndex)
			{
				DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)gridQue.Rows[row].Cells["speak"];
				cell.Value = (cell.Value == cell.TrueValue) ? cell.FalseValue : cell.TrueValue;
				gridQue.Columns["speak"].ToolTipText = "Enabled: " + GetEnabledRows();
			}
		}

		/// <summary>
		/// Plays the selected row. If another row is being spoken, PlayingJumped makes
		/// Gen_Play_Click cancel it, and Completed_CheckNextRow then starts the selected row.
		/// </summary>
		private void gridQue_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (CheckIsLimited() == true)
			{
				return;
			}

			if (this.gridQue.Rows.Count == 0)
			{
				return;
			}

			int rowPlaying = this.gridQue.GetRowIndexForStatus("Play");
			if (rowPlaying != -1)
			{
				talking.PlayingJumped = true;
			}

			Gen_Play_Click();
		}

		/// <summary>
		/// Only clicks on the Title header count. A click that finds an ascending glyph raises
		/// _titleAscending; once it is 1, the next such click clears the glyph and sorts the rows
		/// back by the hidden order column, ending the cycle in playlist order.
		/// </summary>
		private void gridQue_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			int nColIndex = this.gridQue.Columns["title"].Index;
			if (e.ColumnIndex != nColIndex)
			{
				return;
			}

			DataGridViewColumnHeaderCell cell = this.gridQue.Columns[nColIndex].HeaderCell;
			if (cell.SortGlyphDirection == SortOrder.Ascending)
			{
				if (_titleAscending >= 1)
				{
					cell.SortGlyphDirection = SortOrder.None;
					_titleAscending = -1;
				    gridQue.Sort(gridQue.Columns["order"], ListSortDirection.Ascending);
				}

				_titleAscending++;
			}

			MoveUpDownArrows_CheckEnabled();
		}

		/// <summary>
		/// Writes the text of every enabled row, one line each, to the chosen file and reports
		/// progress in the processing window; the awaits let the UI update between rows.
		/// </summary>
		private async void contextMenuItem_AsText_Click(object sender, EventArgs e)
		{
			string saveDir = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			dialog.FilterIndex = 1; // filter index starts at "1" for this function
			dialog.RestoreDirectory = true;

			dialog.Title = "Save As text file";
			dialog.InitialDirectory = saveDir;

			string filepath = "";
			DialogResult result = dialog.ShowDialog();
			if (result == DialogResult.OK)
			{
				filepath = dialog.FileName;
			}
			else
			{
				Trace.WriteLine("Save As TEXT:   Canceled!");
				return;
			}

			// open stream
			StreamWriter writer = File.CreateText(filepath);

			if ((prc == null) || prc.IsDisposed)
			{
			prc = new FormProcessing();
			}

			prc.Closed += Processing_Closed;
			prc.Cursor = Cursors.WaitCursor;
			prc.isProcessing = true;
			prc.SetShowButtonText("Cancel");
			prc.Show(this);
			prc.SetDesktopLocation(this.DesktopLocation.X + (this.Width / 2) - (prc.Width / 2), this.DesktopLocation.Y + (this.Height / 2) - (prc.Height / 2));

			string sText = "";
			string sItem = "";
			string sLogEntry = "";
			int rowCount = gridQue.Rows.Count;
			for (int i = 0; i < rowCount; i++)
			{
				DataGridViewCheckBoxCell cell = gridQue.Rows[i].Cells["speak"] as DataGridViewCheckBoxCell;
				bool bIsEnabled = Convert.ToBoolean(cell.Value);
				if (bIsEnabled == false)
				{
				continue;
				}

				// Progress is taken by index over all rows, skipped ones included: row 2 of 4
				// shows 50 percent.
				float checkValue = (((i+1) * 100.0f) / gridQue.Rows.Count);
				sItem = string.Format("Saving: ({0} of {1})", i + 1, gridQue.Rows.Count);
				prc.SetMessage(sItem);
				sLogEntry = "[" + DateTime.Now.ToShortTimeString() + "] " + sItem;
				prc.AddLogItem(sLogEntry);
				prc.SetProgressBarValue((int)checkValue);
				sText = gridQue.Rows[i].Cells["text"].Value as string;
				await writer.WriteLineAsync(sText);
				await Task.Delay(300);
			}

			writer.Close();
			await Task.Delay(300);

			prc.Text = "Done Processing";
			sItem = "File Saved To:  " + Path.GetFileName(filepath);
			prc.SetMessage(sItem);
			prc.AddLogItem(sItem);
			prc.ShowFile = filepath;
			prc.ShowOpenFileButton(true);
			prc.Cursor = Cursors.Default;
			prc.isProcessing = false;
			prc.SetShowButtonText("Show");
			// Closed is unhooked, and the window stays open with a Show button for the saved file.
			prc.Closed -= Processing_Closed;
		}

		/// <summary>
		/// Speaks every enabled row into one in-memory wave stream, waiting for each row to
		/// complete, with a half-second SSML break between rows. It then converts the stream to MP3
		/// or WAV according to the chosen filter and returns the output to the audio device. The
		/// playback handlers stay attached throughout; they find no playing row, so they do not
		/// start other rows.
		/// </summary>
		private async void contextMenuItem_AsAudio_Click(object sender, EventArgs e)
		{
			if (CheckIsLimited() == true)
			{
				return;
			}

			string ext = "";
			string filepath = this.GetSaveAsAudioFilepath(ref ext);
			if (string.IsNullOrEmpty(filepath) == true)
			{
				Trace.WriteLine("Save As AUDIO:   Canceled!");
				return;
			}

			if ((prc == null) || prc.IsDisposed)
			{
			prc = new FormProcessing();
			}

			prc.Closed += Processing_Closed;
			prc.Cursor = Cursors.WaitCursor;
			prc.isProcessing = true;
			prc.SetShowButtonText("Cancel");
			prc.Show(this);
			prc.SetDesktopLocation(this.DesktopLocation.X + (this.Width / 2) - (prc.Width / 2), this.DesktopLocation.Y + (this.Height / 2) - (prc.Height / 2));

			string sText = "";
			string sItem = "";
			string sLogEntry = "";
			// Playback is cancelled because the same synthesizer is redirected to the buffer; its
			// row stops here, so its completion does not go on to the next row.
			if (talking.Synth.State == SynthesizerState.Speaking)
			{
				talking.Synth.SpeakAsyncCancelAll();
				Row_Stop(this.gridQue.GetRowIndexForStatus("Play"));
			}

			// Every enabled row goes into this one stream, so the result is a single recording.
			MemoryStream msWave = new MemoryStream();
			talking.Synth.SetOutputToWaveStream(msWave);

			int rowCount = gridQue.Rows.Count;
			for (int i = 0; i < rowCount; i++)
			{
				DataGridViewCheckBoxCell spkCell = gridQue.Rows[i].Cells["speak"] as DataGridViewCheckBoxCell;
				bool bIsEnabled = Convert.ToBoolean(spkCell.Value);
				if (bIsEnabled == false)
				{
					continue;
				}

				float checkValue = (((i + 1) * 100.0f) / gridQue.Rows.Count);
				sItem = string.Format("Processing: {0} of {1}", i + 1, gridQue.Rows.Count);
				prc.SetMessage(sItem);
				sLogEntry = "[" + DateTime.Now.ToShortTimeString() + "] " + sItem;
				prc.AddLogItem(sLogEntry);
				prc.SetProgressBarValue((int)checkValue);

				await Task.Delay(200);


				sText = gridQue.Rows[i].Cells["text"].Value as string;
				DataGridViewCheckBoxCell mkpCell = gridQue.Rows[i].Cells["markup"] as DataGridViewCheckBoxCell;
				AsyncEventListener eventListener = new AsyncEventListener();
				// A listener is attached for this row only and removed once its Successfully task
				// has been awaited.
				talking.Synth.SpeakCompleted += eventListener.Listen;
				if (Convert.ToBoolean(mkpCell.Value) == true)
				{
					talking.Synth.SpeakSsmlAsync(sText);
					prc.AddLogItem("[" + sLogEntry + "] SSML Synthesis underway...");
				}
				else
				{
					talking.Synth.SpeakAsync(sText);
					prc.AddLogItem("[" + sLogEntry + "] Text Synthesis underway...");
				}
				await eventListener.Successfully;
				talking.Synth.SpeakCompleted -= eventListener.Listen;

				await Task.Delay(200);

				// nice gap between selections - .5 seconds of silence
				if (i < gridQue.Rows.Count -1)
				{
					AsyncEventListener eventListener2 = new AsyncEventListener();
					talking.Synth.SpeakCompleted += eventListener2.Listen;

					talking.Synth.SpeakSsmlAsync("<?xml version=\"1.0\"?><speak version=\"1.0\" xml:lang=\"en-US\"><break time=\".5s\"/></speak>");

					prc.AddLogItem("[" + sLogEntry + "] Adding .5 seconds of silence in between");
					await eventListener2.Successfully;
					talking.Synth.SpeakCompleted -= eventListener2.Listen;
				}

				await Task.Delay(200);
			}

			// Any other filter, such as All files, writes no file.
			if (ext == "*.mp3")
			{
				msWave.ConvertWaveStreamToMp3File(filepath);
			}
			else if (ext == "*.wav")
			{
				msWave.ConvertWaveStreamToWavFile(filepath);
			}

			msWave.Dispose();
			talking.Synth.SetOutputToDefaultAudioDevice();

			prc.Text = "Done Processing";
			sItem = "File Saved To:  " + Path.GetFileName(filepath);
			prc.SetMessage(sItem);
			prc.AddLogItem(sItem);
			prc.ShowFile = filepath;
			prc.ShowOpenFileButton(true);
			prc.Cursor = Cursors.Default;
			prc.isProcessing = false;
			prc.SetShowButtonText("Show");
			prc.Closed -= Processing_Closed;
		}

		private void ClearAllToolStripMenuItemClick(object sender, EventArgs e)
		{
			listBox_Logging.Items.Clear();
		}

		#endregion

		#region User32.dll ClipBoard Monitoring Section --  Start
		/// <summary>
		/// Clipboard text waiting for the Add handler, which adds it as rows and clears it.
		/// </summary>
		string _clipboardText = "";
		/// <summary>
		/// Length of the text being saved; the save progress handlers divide by it.
		/// </summary>
		int _nSavingText_Length = -1;
		/// <summary>
		/// Handles the clipboard viewer messages after default processing. On a change, with
		/// monitoring on and Load done, clipboard text is added as rows. In continuous mode, Play
		/// is clicked only if the synthesizer is neither speaking nor paused. Otherwise, current
		/// speech is cancelled with PlayingJumped so its completion starts the newly selected row,
		/// or Play is clicked when nothing is speaking.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			switch (m.Msg)
			{
				case WM_DRAWCLIPBOARD:
					Trace.WriteLine("WM_DRAWCLIPBOARD handled");
					if ((settings.Clipboard_Monitor == true) && (_loaded == true))
					{
						IDataObject iData = null;
						try
						{
							iData = Clipboard.GetDataObject();
						}
						catch (ExecutionEngineException ex)
						{
							// Mono cannot read some copies (an image, say) and counts them as no text.
							Trace.WriteLine("Clipboard.GetDataObject: " + ex.Message);
						}
						if ((iData != null) && iData.GetDataPresent(DataFormats.Text))
						{
							_clipboardText = (string)iData.GetData(DataFormats.Text);
							// Carriage returns are dropped, so paragraph splitting sees only "\n"
							// breaks.
							_clipboardText = _clipboardText.Replace("\r", "");
							// tell "Add-Row" button to Click
							this.toolButton_AddEntry.PerformClick();
							if (settings.Playlist_IsContinuousPlay == true)
							{
								if (talking.Synth.State == SynthesizerState.Paused)
								{
								// do nothing
								}
								else if (talking.Synth.State == SynthesizerState.Speaking)
								{
									// do nothing
								}
								else
								{
									toolButton_Play.PerformClick();
								}
							}
							else
							{
								if (talking.Synth.State == SynthesizerState.Speaking)
								{
									talking.PlayingJumped = true;
									talking.Synth.SpeakAsyncCancelAll();
								}
								else
								{
									toolButton_Play.PerformClick();
								}
							}
						}
					}
					// The next viewer in the chain is told of the change too.
					SendMessage(_chainedWnd, m.Msg, m.WParam, m.LParam);
					break;
				case WM_CHANGECBCHAIN:
					Trace.WriteLine("WM_CHANGECBCHAIN handled");
					// It is our responsibility to keep the clipboard viewer chain intact, 
					// therefore, when we remove ourselves from the chain, we must notify
					// the next window (by sending the message) that the chain is changing
					// and pass along the handles.
					// We must also update the chain ourselves, since the window sending the
					// WM_CHANGECBCHAIN does not send the message to itself (see below).
					// Make sure to pass the message along ONLY if it has a valid next handle
					if (m.WParam == _chainedWnd) // if removing the next window
					{
						_chainedWnd = m.LParam; // adjust the chaining
						break;
					}

					// We got a message from some other part of the chain.
					// Just forward it along.
					SendMessage(_chainedWnd, m.Msg, m.WParam, m.LParam);
					break;
			}
		}

		/// <summary>
		/// Contacts the license service only if the key has at least 28 characters and the ID
		/// exactly 10; otherwise nothing changes and false is returned. The reply is read as JSON:
		/// an error flag, a status other than 200 or an expired flag limits the features, and
		/// anything else lifts the limits and returns true. A null reply leaves the state as it
		/// was.
		/// </summary>
		public async Task<bool> ValidateKey()
		{
			bool bRet = false;
			bool bKeyValid = (settings.License_LicenseKey != null) && (settings.License_LicenseKey.Length >= 28);
			bool bIdValid = (settings.License_ActivationID != null) && (settings.License_ActivationID.Length == 10);
			if ((bKeyValid == true) && (bIdValid == true))
			{
				string result = await Validation_GetResult_Async(settings.License_LicenseKey, settings.License_ActivationID);
				string response = result;
				if (response != null)
				{
					JsonWooResult data = (JsonWooResult)JsonUtil.ReadToObject(response, typeof(JsonWooResult));
					if (data.error == true)
					{
						this.LimitFeatureset();
					}
					else if (data.status != 200)
					{
						this.LimitFeatureset();
					}
					else if ((data.data != null) && (data.data.has_expired == true))
					{
						this.LimitFeatureset();
					}
					else
					{
						this.UnLimitFeatureset();
						bRet = true;
					}
				}
			}

			return bRet;
		}

		/// <summary>
		/// Marks the window title as limited and disables export, save-as-audio and clear-all; the
		/// other limits are applied where IsLimited is checked.
		/// </summary>
		public void LimitFeatureset()
		{
			IsLimited = true;
			this.Text = Application.ProductName + " - Limited";

			//Disable export, clear all, and save as audio options
			contextMenuItem_Export.Enabled = false;
			contextMenuItem_AsAudio.Enabled = false;
			contextMenuItem_ClearAll.Enabled = false;
			Trace.WriteLine("Disabled Some Features!");
		}

		/// <summary>
		/// Reverses LimitFeatureset.
		/// </summary>
		public void UnLimitFeatureset()
		{
			IsLimited = false;
			this.Text = Application.ProductName;

			//Enable export, clear all, and save as audio options
			contextMenuItem_Export.Enabled = true;
			contextMenuItem_AsAudio.Enabled = true;
			contextMenuItem_ClearAll.Enabled = true;
			Trace.WriteLine("Enabled All Features!");
		}

		/// <summary>
		/// Posts the form fields to each endpoint in turn and stops at the first non-empty reply;
		/// otherwise it returns the last reply, which may be empty or null.
		/// </summary>
		async Task<string> Validation_GetResult_Async(string sKey, string sActID)
		{
			string rawData = "action=license_key_validate";
			rawData = rawData + "&license_key=" + sKey;
			rawData += "&store_code=YOUR_STORE_CODE";
			rawData = rawData + "&activation_id=" + sActID;
			rawData += "&sku=YOUR_SKU";

			string retVal = "";
			var url = new string[] { "https://license.example/wp-admin/admin-ajax.php", "https://license-mirror.example/wp-admin/admin-ajax.php" };
			Trace.WriteLine("Before Validate");
			for (int i=0; i<url.Length; i++)
			{
			retVal = await GetResponse_Async(url[i], rawData);
				if (string.IsNullOrEmpty(retVal) == false)
				{
				break;
				}
			}

			Trace.WriteLine("After Validate: " + retVal);

			return retVal;
		}

		/// <summary>
		/// Sends postData as an ASCII form body and returns the whole response text. Only a failure
		/// to open the request stream is caught, and that returns null; exceptions while getting or
		/// reading the response propagate to the caller.
		/// </summary>
		async Task<string> GetResponse_Async(string url, string postData)
		{
			string sResp = "";
			ASCIIEncoding encoding = new ASCIIEncoding();
			byte[] data = encoding.GetBytes(postData);

			// configure
			ServicePointManager.Expect100Continue = true;
			// ServicePointManager settings apply to the whole process, not only to this request.
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.Method = "POST";
			request.ContentType = "application/x-www-form-urlencoded";
			request.ContentLength = data.Length;
			request.Timeout = 10000; // milliseconds

			Stream stream = null;
			try
			{
				stream = await request.GetRequestStreamAsync();
				}
			catch (Exception ex)
			{
				if (ex.HResult == -2146233079)
				{
					Trace.WriteLine("GetResponse_Async Exception: " + ex.Message);
				}
				else
				{
					Trace.WriteLine("GetResponse_Async Exception: " + ex.Message);
				}
				return null;
			}

			stream.Write(data, 0, data.Length);
			stream.Close();

			var result = await request.GetResponseAsync();
			var data2 = result.GetResponseStream();
			var read = new System.IO.StreamReader(data2);
			string dataString = await read.ReadToEndAsync();
			sResp = dataString;

				// return
				return sResp;
		}

		#endregion

		#region Supporting Methods

		/// <summary>
		/// SpeakStarted, SpeakProgress and SpeakCompleted drive the UI during playback; the save
		/// methods swap the last two for their own handlers, and the saving completions swap them
		/// back.
		/// </summary>
		void TalkingState_Load()
		{
			talking = new TalkingState();
			talking.Synth.SpeakStarted += new EventHandler<SpeakStartedEventArgs>(talking_SpeakStarted);
			talking.Synth.SpeakProgress += new EventHandler<SpeakProgressEventArgs>(talking_SpeakProgress);
			talking.Synth.SpeakCompleted += new EventHandler<SpeakCompletedEventArgs>(talking_SpeakCompleted);

			Voices_Init();
			Talking_Init();
		}

		/// <summary>
		/// Removing new delegate instances works because delegates with the same target and method
		/// compare equal. SpeakStarted stays attached.
		/// </summary>
		void TalkingState_UnLoad()
		{
			talking.Synth.SpeakProgress -= new EventHandler<SpeakProgressEventArgs>(talking_SpeakProgress);
			talking.Synth.SpeakCompleted -= new EventHandler<SpeakCompletedEventArgs>(talking_SpeakCompleted);
			talking.Synth.SpeakAsyncCancelAll();
		}

		void talking_SpeakStarted(object sender, SpeakStartedEventArgs e)
		{
			Trace.WriteLine("SpeakStarted: " + e.Prompt.ToString());
			currentPrompt = e.Prompt;
		}

		/// <summary>
		/// Highlights only when the playing row is the selected one, because the text area holds
		/// the selected row. Each event clears the previous word's colour, marks the current word,
		/// moves the progress bar to that word's index, capped at Maximum, and scrolls when the
		/// word is above the view or within one line of its bottom.
		/// </summary>
		void talking_SpeakProgress(object sender, SpeakProgressEventArgs e)
		{
			if (settings.TextArea_HighlightText == false)
			{
				return;
			}

			int rowPlaying   = this.gridQue.GetRowIndexForStatus("Play");
			int rowSelected = (this.gridQue.SelectedRows.Count == 1) ? this.gridQue.SelectedRows[0].Index : -1;
			if ((rowPlaying != -1) && (rowPlaying == rowSelected))
			{
				int wordIndex = richText.Text.WordIndex(e.CharacterPosition);
				// A ProgressBar throws if Value exceeds Maximum, hence the cap.
				this.progressBar1.Value = (wordIndex > this.progressBar1.Maximum) ? this.progressBar1.Maximum : wordIndex;
				toolTip1.SetToolTip(this.progressBar1, this.progressBar1.Value + " of " + this.progressBar1.Maximum);

				// Reset the color of previous selection
				richText.SelectionStart = _lastrichText_SelectionStart;
				richText.SelectionLength = _lastrichText_SelectionLength;
				richText.SelectionBackColor = Color.White;

				// Select current word, and change background color
				richText.SelectionStart = e.CharacterPosition;     // start at beginning of selection
				richText.SelectionLength = e.CharacterCount;
				richText.SelectionBackColor = Color.FromArgb(210, 190, 0);

				// scroll down if selected text is out of view
				Point pt = richText.GetPositionFromCharIndex(richText.SelectionStart);
				if (_lineHeight == 0)
				{
					// get line height (only need to do this once because the line height doesn't change on each line)
					using (Graphics g = richText.CreateGraphics())
					{
						SizeF size = g.MeasureString("|", richText.Font);
						_lineHeight = (int)size.Height;
					}
				}

				// pt.Y is relative to the box: a negative value means the word is above the view,
				// and a value past Height minus one line means it is cut off or below.
				if ((pt.Y < 0) || (pt.Y > richText.Height - _lineHeight))
				{
					richText.ScrollToCaret();
				}

				// Used with highlighting text
				_lastrichText_SelectionStart = richText.SelectionStart;
				_lastrichText_SelectionLength = richText.SelectionLength;
			}
		}

		/// <summary>
		/// Runs for each finished or cancelled prompt. It applies a held-back voice change, resets
		/// the buttons, clears the highlight if the finished row is selected, and marks the row
		/// stopped. rowPlaying is looked up before that row's status becomes Stop, and
		/// Completed_CheckNextRow uses it to decide what plays next.
		/// </summary>
		void talking_SpeakCompleted(object sender, SpeakCompletedEventArgs e)
		{
			currentPrompt = null;
			if (_bVoiceName_Changed == true)
			{
				talking.Synth.SelectVoice(settings.TextToSpeech_VoiceName);
				_bVoiceName_Changed = false;
			}

			this.toolButton_Stop.Enabled = false;
			this.toolButton_Play.Image = Resource1.control_play_blue;
			this.toolButton_Markup.Enabled = true;
			int rowPlaying   = this.gridQue.GetRowIndexForStatus("Play");
			int rowSelected = (this.gridQue.SelectedRows.Count == 1) ? this.gridQue.SelectedRows[0].Index : -1;
			if ((settings.TextArea_HighlightText == true) && (rowPlaying == rowSelected))
			{
				this.richText.ReadOnly = false;
				this.progressBar1.BackColor = Color.LightGray;
				this.progressBar1.ForeColor = Color.DarkGray;
				// The word at the last character sets the bar, so fully spoken text reads as
				// complete.
				int wordIndex = this.richText.Text.WordIndex(this.richText.Text.Length - 1);
				this.progressBar1.Value = (wordIndex > this.progressBar1.Maximum) ? this.progressBar1.Maximum : wordIndex;
				toolTip1.SetToolTip(this.progressBar1, this.progressBar1.Value + " of " + this.progressBar1.Maximum);

				// Reset the color of previous selection
				this.richText.SelectionStart = _lastrichText_SelectionStart;
				this.richText.SelectionLength = _lastrichText_SelectionLength;
				this.richText.SelectionBackColor = this.richText.BackColor;

				// Used with highlighting text
				_lastrichText_SelectionStart = 0;
				_lastrichText_SelectionLength = 0;
				this.richText.SelectionStart = _lastrichText_SelectionStart;
			this.richText.ScrollToCaret();
				this.richText.SelectionLength = _lastrichText_SelectionLength;
			}

			// change play image to ready
			if (rowPlaying != -1)
			{
			this.gridQue.Rows[rowPlaying].Cells["play"].Value = Resource1.control_stop_blue;
			this.gridQue.Rows[rowPlaying].Cells["status"].Value = "Stop";
			this.gridQue.Refresh();
			}

			Completed_CheckNextRow(rowPlaying, rowSelected);
			CheckIfPlaylistIsClear();
		}

		/// <summary>
		/// Clears the highlight and progress only when highlighting has been turned off; turning it
		/// on needs nothing, because the next progress event starts highlighting.
		/// </summary>
		private void HighlightText_Reset()
		{
			if (settings.TextArea_HighlightText == true)
			{
				return;
			}

				this.richText.ReadOnly = false;
				this.progressBar1.BackColor = Color.LightGray;
				this.progressBar1.ForeColor = Color.DarkGray;
				this.progressBar1.Value = 0;
				toolTip1.SetToolTip(this.progressBar1, this.progressBar1.Value + " of " + this.progressBar1.Maximum);

				// Reset the color of previous selection
				this.richText.SelectionStart = _lastrichText_SelectionStart;
				this.richText.SelectionLength = _lastrichText_SelectionLength;
				this.richText.SelectionBackColor = this.richText.BackColor;

				// Used with highlighting text
				_lastrichText_SelectionStart = 0;
				_lastrichText_SelectionLength = 0;
				this.richText.SelectionStart = _lastrichText_SelectionStart;
			this.richText.ScrollToCaret();
				this.richText.SelectionLength = _lastrichText_SelectionLength;
		}

		/// <summary>
		/// Wraps the selected text in a voice element named after the clicked menu item.
		/// </summary>
		private void menuItem_SSML_SetVoice_Item_Click(object sender, EventArgs e)
		{
			ToolStripItem menuItem = sender as ToolStripItem;
			Trace.WriteLine("Recents[?].Tag: " + menuItem.Tag);
			richText.SelectedText = "<voice name=\"" + menuItem.Text + "\">" + richText.SelectedText + "</voice>";
		}

		/// <summary>
		/// Lists each installed voice in the combo box and in the SSML Set Voice menu, and selects
		/// on the synthesizer the voice whose name matches the settings. If none matches, the combo
		/// shows the first voice but the synthesizer voice is left unchanged, because the combo
		/// handler returns early during Load.
		/// </summary>
		void Voices_Init()
		{
			ReadOnlyCollection<InstalledVoice> voices = talking.Synth.GetInstalledVoices();
			menuItem_SetVoice.DropDownItems.Clear();

			foreach (InstalledVoice voice in voices)
			{
				int ndx = toolCombo_Voices.Items.Add(voice.VoiceInfo.Name);
				if (voice.VoiceInfo.Name == settings.TextToSpeech_VoiceName)
				{
					this.toolCombo_Voices.SelectedIndex = ndx;
					talking.Synth.SelectVoice(voice.VoiceInfo.Name);
				}

				ToolStripItem menuItem = menuItem_SetVoice.DropDownItems.Add(voice.VoiceInfo.Name);
				menuItem.Tag = voice.VoiceInfo.Name;
				menuItem.Click += new EventHandler(menuItem_SSML_SetVoice_Item_Click);
			}

			if ((toolCombo_Voices.Items.Count > 0) && (toolCombo_Voices.SelectedIndex == -1))
			{
				toolCombo_Voices.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// The slider handlers return early during Load, so the sliders and the synthesizer are
		/// both set here from the settings.
		/// </summary>
		void Talking_Init()
		{
			trackBar_Volume.TrackBar.Value = settings.TextToSpeech_VoiceVolume;
			toolTip1.SetToolTip(trackBar_Volume.TrackBar, trackBar_Volume.TrackBar.Value.ToString());
			talking.Synth.Volume = settings.TextToSpeech_VoiceVolume;

			trackBar_VoiceRate.TrackBar.Value = settings.TextToSpeech_VoiceRate;
			toolTip1.SetToolTip(trackBar_VoiceRate.TrackBar, trackBar_VoiceRate.TrackBar.Value.ToString());
			talking.Synth.Rate = settings.TextToSpeech_VoiceRate;
		}

		/// <summary>
		/// Pauses the synthesizer and marks the row "Pause", the status Gen_PlayClicked_IsPaused
		/// looks up to resume it.
		/// </summary>
		void Row_Pause(int row)
		{
			talking.Synth.Pause();
			this.toolButton_Stop.Enabled = true;
			this.toolButton_Play.Image = Resource1.control_play_blue;
			if (row != -1)
			{
			this.gridQue.Rows[row].Cells["play"].Value = Resource1.control_pause_blue;
			this.gridQue.Rows[row].Cells["status"].Value = "Pause";
			this.gridQue.Refresh();
			}
		}

		/// <summary>
		/// Resets only the buttons and the row status; it does not cancel speech, so callers cancel
		/// first.
		/// </summary>
		void Row_Stop(int row)
		{
			this.toolButton_Stop.Enabled = false;
			this.toolButton_Play.Image = Resource1.control_play_blue;
			this.toolButton_Markup.Enabled = true;
			if (row != -1)
			{
			this.gridQue.Rows[row].Cells["play"].Value = Resource1.control_stop_blue;
			this.gridQue.Rows[row].Cells["status"].Value = "Stop";
			this.gridQue.Refresh();
			}
		}

		/// <summary>
		/// Adds one row and returns its index. Empty text falls back to the text area, titled by
		/// the title box or, if that is empty, by the text area too; non-empty text is its own
		/// title. Text is cut to 27000 characters, and the title to 42 characters plus "..." and
		/// then to its first line: a 50-character title with a line break at index 10 becomes its
		/// first 10 characters.
		/// </summary>
		int Row_Add(string sText)
		{
			int nRowIndex = -1;
			int nTextLength = sText.Length;
			string sTitle = this.textTitle.Text;
			int nTitleLength = sTitle.Length;
			string sDateTime = DateTime.Now.ToString("hh:mm:ss MM/dd/yyyy");
			if (nTextLength == 0)
			{
				sText = this.richText.Text;
				nTextLength = sText.Length;
				if (nTitleLength == 0)
				{
					sTitle = this.richText.Text;
				}
			}
			else
			{
				sTitle = sText;
			}

			if (nTextLength > 27000)
			{
				sText = sText.Substring(0, 27000);
			}

			nTitleLength = sTitle.Length;
			sTitle = sTitle.Substring(0, (nTitleLength > 42 ? 42 : nTitleLength)) + (nTitleLength > 42 ? "..." : "");
			if (sTitle.Length > 0)
			{
				int line = sTitle.IndexOf("\n");
				if (line > 0)
				{
					sTitle = sTitle.Substring(0, line);
				}
			}

			// The new row's order is the row count at that moment. It starts enabled, with the
			// status "Ready" and the markup and select flags "false".
			int nOrderIndex = this.gridQue.Rows.Count;
			nRowIndex = gridQue.Rows.Add("true", Resource1.control_blank_blue, sTitle, sText, sDateTime, "Ready", "", "false", "false", nOrderIndex);
			// The speak cell is greyed when continuous play is off, because only continuous play
			// uses the enabled flags to choose rows.
			Cell_SetEnabled(gridQue.Rows[nRowIndex].Cells["speak"], settings.Playlist_IsContinuousPlay);
			return nRowIndex;
		}

		private void Cell_SetEnabled(DataGridViewCell dc, bool isEnabled)
		{
			if (isEnabled == true)
			{
				dc.Style.BackColor = dc.OwningColumn.DefaultCellStyle.BackColor;
				dc.Style.ForeColor = dc.OwningColumn.DefaultCellStyle.ForeColor;
			}
			else
			{
				dc.Style.BackColor = Color.LightGray;
				dc.Style.ForeColor = Color.DarkGray;
			}
		}

		/// <summary>
		/// Counts the rows whose speak flag converts to true.
		/// </summary>
		int GetEnabledRows()
		{
			int rowsEnabled = 0;
			int rowCount = this.gridQue.Rows.Count;
			for (int row = 0; row < rowCount; row++)
			{
				DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)gridQue.Rows[row].Cells["speak"];
				if (Convert.ToBoolean(cell.Value) == true)
				{
					rowsEnabled++;
				}
			}

			return rowsEnabled;
		}

		/// <summary>
		/// After a row ends: a jump starts the newly selected row; otherwise a row marked "Remove"
		/// is dropped and continuous mode plays the next enabled row.
		/// </summary>
		void Completed_CheckNextRow(int playingRow, int selectedRow)
		{
			if (playingRow == -1)
			{
				return;
			}

			if (talking.PlayingJumped == true)
			{
				if ((selectedRow != -1) && (playingRow != selectedRow))
				{
					if (this.gridQue.SelectedRows.Count == 1)
					{
						Row_Play(selectedRow);
					}
				}

				talking.PlayingJumped = false;
			}
			else
			{
				// Only a playing row that is also selected is removed; its index is stepped back
				// so that the search below starts at the row that moved into its place.
				bool bRemove = (this.gridQue.Rows[playingRow].Cells["action"].Value.ToString() == "Remove");
				if (playingRow == selectedRow)
				{
					if (bRemove == true)
					{
						this.gridQue.Rows.RemoveAt(playingRow);
						playingRow--;
					}
				}

				if (settings.Playlist_IsContinuousPlay == false)
				{
					return;
				}

				// The search starts after the finished row, and -1 past the end, so continuous
				// play stops at the last enabled row instead of wrapping around.
				int rowEnabled = ((this.gridQue.Rows.Count - 1) >= (playingRow + 1)) ? (playingRow + 1) : -1;
				int rowPlaying = GetNextEnabledRow(rowEnabled);
				if (rowPlaying != -1)
				{
					this.gridQue.ClearSelection();
					this.gridQue.Rows[rowPlaying].Selected = true;
					this.gridQue.FirstDisplayedScrollingRowIndex = rowPlaying;
					Gen_Play_Click();
				}
			}
		}

		/// <summary>
		/// When the grid is empty, clears the text boxes and the progress bar and disables every
		/// button that needs a row; the enabled-count tooltip is refreshed in either case.
		/// </summary>
		void CheckIfPlaylistIsClear()
		{
			if (this.gridQue.Rows.Count == 0)
			{
				this.textTitle.Text = "";
				this.richText.Text = "";
				this.richText.ReadOnly = false;
				this.progressBar1.Maximum = 1;
				this.progressBar1.Value = 0;
				this.progressBar1.BackColor = Color.LightGray;
				this.progressBar1.ForeColor = Color.DarkGray;
				toolButton_Markup.Checked = false;

				this.toolButton_UpdateEntry.Enabled = false;
				this.toolButton_MoveDown.Enabled = false;
				this.toolButton_MoveUp.Enabled = false;
				this.toolButton_RemoveEntry.Enabled = false;
				this.toolButton_Markup.Enabled = false;
				this.toolButton_Play.Enabled = false;
				this.toolButton_Save.Enabled = false;
			}

			gridQue.Columns["speak"].ToolTipText = "Enabled: " + GetEnabledRows();
		}

		/// <summary>
		/// Speaks the row's stored text, as SSML when its markup flag is set, and marks the row
		/// "Play" so GetRowIndexForStatus can find it. The row is read before the -1 check, so
		/// callers must pass a valid row.
		/// </summary>
		void Row_Play(int row)
		{
			bool bMarkup = Convert.ToBoolean(this.gridQue.Rows[row].Cells["markup"].Value);
			if (bMarkup == true)
			{
				talking.Synth.SpeakSsmlAsync(this.gridQue.Rows[row].Cells["text"].Value.ToString());
			}
			else
			{
				talking.Synth.SpeakAsync(this.gridQue.Rows[row].Cells["text"].Value.ToString());
			}

			this.toolButton_Stop.Enabled = true;
			this.toolButton_Play.Image = Resource1.control_pause_blue;
			this.toolButton_Markup.Enabled = false;
			if (row != -1)
			{
			this.gridQue.Rows[row].Cells["play"].Value = Resource1.control_play_blue;
			this.gridQue.Rows[row].Cells["status"].Value = "Play";
			this.gridQue.Refresh();
			}
		}

		/// <summary>
		/// One Play button serves three states: speaking pauses, or cancels after a jump; paused
		/// resumes; ready starts the selected row.
		/// </summary>
		void Gen_Play_Click()
		{
			if (talking.Synth.State == SynthesizerState.Speaking)
			{
				Gen_PlayClicked_IsSpeaking();
			}
			else if (talking.Synth.State == SynthesizerState.Paused)
			{
				Gen_PlayClicked_IsPaused();
			}
			else if (talking.Synth.State == SynthesizerState.Ready)
			{
				Gen_PlayClicked_IsReady();
			}
		}

		/// <summary>
		/// A paused row is resumed first, which also sets its status back to "Play", so the
		/// completion that follows the cancel finds that row and marks it stopped.
		/// </summary>
		void Gen_Stop_Click()
		{
			if (talking.Synth.State == SynthesizerState.Paused)
			{
				Gen_PlayClicked_IsPaused();
				talking.Synth.SpeakAsyncCancelAll();
			}
			else if (talking.Synth.State == SynthesizerState.Speaking)
			{
				talking.Synth.SpeakAsyncCancelAll();
			}

			this.toolButton_Stop.Enabled = false;
			this.toolButton_Play.Image = Resource1.control_play_blue;
		}

		/// <summary>
		/// In continuous mode the selected row is replaced by the first enabled row at or after it,
		/// and the selection moves there; if none is found, nothing plays. Otherwise the selected
		/// row plays whether or not it is enabled.
		/// </summary>
		void Gen_PlayClicked_IsReady()
		{
			if (this.gridQue.SelectedRows.Count == 1)
			{
				int rowA = this.gridQue.SelectedRows[0].Index;
				int rowB = rowA;
				if (rowB != -1)
				{
					if (settings.Playlist_IsContinuousPlay == true)
					{
						rowB = GetNextEnabledRow(rowA);
					}

					if (rowB != -1)
					{
						if (rowB != rowA)
						{
							this.gridQue.ClearSelection();
							this.gridQue.Rows[rowB].Selected = true;
							this.gridQue.FirstDisplayedScrollingRowIndex = rowB;
						}

						Row_Play(rowB);
						this.progressBar1.Value = 0;
						this.progressBar1.BackColor = Color.PaleGreen;
						this.progressBar1.ForeColor = Color.DarkGreen;
						// The text area stays read-only while speaking; talking_SpeakCompleted and
						// CheckIfPlaylistIsClear set it back.
						this.richText.ReadOnly = true;
					}
				}
			}
		}

		void Gen_PlayClicked_IsPaused()
		{
			talking.Synth.Resume();

			this.toolButton_Stop.Enabled = true;
			this.toolButton_Play.Image = Resource1.control_pause_blue;

			int row = this.gridQue.GetRowIndexForStatus("Pause");
			if (row != -1)
			{
				this.gridQue.Rows[row].Cells["play"].Value = Resource1.control_play_blue;
				this.gridQue.Rows[row].Cells["status"].Value = "Play";
				this.gridQue.Refresh();
			}
		}

		/// <summary>
		/// With PlayingJumped set, the speech is cancelled so that its completion can start the
		/// newly chosen row; otherwise the playing row is paused.
		/// </summary>
		void Gen_PlayClicked_IsSpeaking()
		{
			if (talking.PlayingJumped == true)
			{
				talking.Synth.SpeakAsyncCancelAll();
			}
			else
			{
				// pause reader
				int row = this.gridQue.GetRowIndexForStatus("Play");
				Row_Pause(row);
			}
		}

		/// <summary>
		/// Returns the first row at or after startingRow whose speak flag is true, or -1 when
		/// startingRow is negative or no such row exists; from 0, with the flags true, false,
		/// false, true, it returns 0, and from 1 it returns 3.
		/// </summary>
		int GetNextEnabledRow(int startingRow)
		{
			int retVal = -1;
			if (startingRow < 0)
			{
				return -1;
			}

			int rowCount = this.gridQue.Rows.Count;
			for (int row = startingRow; row < rowCount; row++)
			{
				DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)gridQue.Rows[row].Cells["speak"];
				if (Convert.ToBoolean(cell.Value) == true)
				{
					retVal = row;
					break;
				}
			}

			return retVal;
		}

		/// <summary>
		/// Copies every row, with its selection and order, plus the sort glyph of the Title header,
		/// into a PlaylistData and returns its JSON.
		/// </summary>
		string DGV_Serialize()
		{
			PlaylistData pData = new PlaylistData();
			pData.Version = Application.ProductVersion;
			int rowCount = this.gridQue.Rows.Count;
			for (int i = 0; i < rowCount; i++)
			{
				DataGridViewCellCollection cells = this.gridQue.Rows[i].Cells;
				PlaylistEntry pEntry = new PlaylistEntry();
				pEntry.Speak  = Convert.ToBoolean(cells["speak"].Value);
				pEntry.Title  = (string)cells["title"].Value;
				pEntry.Text   = (string)cells["text"].Value;
				pEntry.Date   = (string)cells["date"].Value;
				pEntry.Markup = Convert.ToBoolean(cells["markup"].Value);
				pEntry.Status = (string)cells["status"].Value;
				pEntry.Select = this.gridQue.Rows[i].Selected;
				pEntry.Order  = Convert.ToInt32(cells["order"].Value);
				pData.Entries.Add(pEntry);
			}

			DataGridViewColumnHeaderCell dgvColHeader = this.gridQue.Columns["title"].HeaderCell;
			switch (dgvColHeader.SortGlyphDirection)
			{
				case SortOrder.None:
				pData.Title_SortDir = "None";
				break;
				case SortOrder.Ascending:
				pData.Title_SortDir = "Ascending";
				break;
				case SortOrder.Descending:
				pData.Title_SortDir = "Descending";
				break;
				default:
				throw new Exception("Invalid value for SortOrder");
			}

			string jsonList = pData.WriteFromObject();
			return jsonList;
		}

		/// <summary>
		/// Appends the file's rows after the current ones. A row saved as playing comes back as
		/// stopped, because nothing is speaking after a load. A row saved as selected becomes the
		/// selection, and the last such row wins. The saved title sort is reapplied, or playlist
		/// order when there is none.
		/// </summary>
		void DGV_DeSerialize(string filepath)
		{
			string json = File.ReadAllText(filepath, Encoding.UTF8);
			PlaylistData pData = new PlaylistData();
			pData.ReadToObject(json);
			string text = "";
			string title = "";
			string date = "";
			string status = "";
			string speak = "";
			string markup = "";
			int newRowIndex = 0;
			int rowOrder = 0;
			// Imported orders follow the largest order already in the grid, so the new rows sort
			// after the existing ones.
			int nOrderOffset = this.gridQue.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["order"].Value) + 1).DefaultIfEmpty(0).Max();
			int nCount = pData.Entries.Count;
			for (int i = 0; i < nCount; i++)
			{
				var item = pData.Entries[i];
				speak  = Convert.ToString(item.Speak);
				title  = item.Title;
				text   = item.Text;
				date   = item.Date;
				status = (item.Status == "Play") ? "Stop" : item.Status;
				markup = Convert.ToString(item.Markup);
				// With existing orders 0 to 4 the offset is 5, so an imported order 2 becomes 7;
				// on an empty grid the offset is 0.
				rowOrder = item.Order + nOrderOffset;
				newRowIndex = this.gridQue.Rows.Add(speak, Resource1.control_stop_blue, title, text, date, status, "", markup, "", rowOrder);
				if (item.Select == true)
				{
					this.gridQue.FirstDisplayedScrollingRowIndex = newRowIndex;
					this.gridQue.ClearSelection();
					this.gridQue.Rows[newRowIndex].Selected = true;
				}
			}

			// Check if we need to perform an extra sort (optional)
			ListSortDirection sortAscending = ListSortDirection.Ascending;
			ListSortDirection sortDescending = ListSortDirection.Descending;
			switch (pData.Title_SortDir)
			{
				case "None":
				// Titles are sorted by Playlist Index
				gridQue.Sort(gridQue.Columns["order"], sortAscending);
				break;
				case "Ascending":
				gridQue.Sort(gridQue.Columns["title"], sortAscending);
				// Records the restored title sort as one step of the header click cycle.
				_titleAscending++;
				break;
				case "Descending":
				gridQue.Sort(gridQue.Columns["title"], sortDescending);
				_titleAscending++;
				break;
				default:
				gridQue.Sort(gridQue.Columns["order"], sortAscending);
				break;
			}

			MoveUpDownArrows_CheckEnabled();

			if (this.gridQue.Rows.Count > 0)
			{
				toolButton_RemoveEntry.Enabled = true;
				toolButton_Play.Enabled = true;
				toolButton_Save.Enabled = true;
				toolButton_Markup.Enabled = true;
			}
		}

		private string ShowOpenJSON_GetFilepath()
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "JSON files (*.json)|*.json|" + "All files (*.*)|*.*";

			if (dialog.ShowDialog() == DialogResult.Cancel)
			{
				return "";
			}

			return dialog.FileName;
		}

		/// <summary>
		/// There is no overwrite prompt; ContextMenuItem_ExportClick deletes an existing file
		/// itself.
		/// </summary>
		private string ShowSaveAsJSON_GetFilepath()
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "JSON files (*.json)|*.json|" + "All files (*.*)|*.*";

			dialog.OverwritePrompt = false;
			dialog.CheckFileExists = false;
			dialog.CheckPathExists = true;
			if (dialog.ShowDialog() == DialogResult.Cancel)
			{
				return "";
			}

			return dialog.FileName;
		}

		/// <summary>
		/// Enables Move Down unless the selected row is the last one, and Move Up unless it is the
		/// first; without exactly one selected row, both buttons keep their state.
		/// </summary>
		void MoveUpDownArrows_CheckEnabled()
		{
			if (this.gridQue.SelectedRows.Count != 1)
			{
				return;
			}

			int row = this.gridQue.SelectedRows[0].Index;
			if (row < this.gridQue.Rows.Count- 1)
			{
				toolButton_MoveDown.Enabled = true;
			}
			else
			{
				toolButton_MoveDown.Enabled = false;
			}

			if (row > 0)
			{
				toolButton_MoveUp.Enabled = true;
			}
			else
			{
				toolButton_MoveUp.Enabled = false;
			}
		}

		/// <summary>
		/// Moves the path to the front of the recent list, dropping any earlier copy, and keeps at
		/// most 5 entries: adding C to [A,B,C,D,E] gives [C,A,B,D,E], and adding F then gives
		/// [F,C,A,B,D].
		/// </summary>
		void Recents_AddEntry(string filepath)
		{
			if (settings.Recently_Used == null)
			{
				settings.Recently_Used = new JsonRecentPlaylists();
			}

			List<string> list = (settings.Recently_Used.Entries != null) ? settings.Recently_Used.Entries.ToList() : new List<string>();
			list.Remove(filepath);
			list.Insert(0, filepath);
			if (list.Count > 5)
			{
				list.RemoveAt(list.Count - 1);
			}

			settings.Recently_Used.Entries = list.ToArray();
		}

		/// <summary>
		/// Rebuilds the Recent submenu from the stored paths; each item's Tag holds the full path
		/// for its click handler.
		/// </summary>
		void RecentsDropdown_Populate()
		{
			string[] arr = settings.Recently_Used.Entries;
			if (arr == null)
			{
				return;
			}

			contextMenuItem_Recent.DropDownItems.Clear();
			int nCount = arr.Length;
			for (int i = 0; i < nCount; i++)
			{
				string filename = Path.GetFileName(arr[i]);
				string fullpath = Path.GetDirectoryName(arr[i]);
				ToolStripItem menuItem = contextMenuItem_Recent.DropDownItems.Add(filename);
				menuItem.Tag = arr[i];
				menuItem.ToolTipText = "Import:  " + fullpath + "\\" + filename;
				menuItem.Click += new EventHandler(contextMenuItem_Recents_Item_Click);
			}
		}

		/// <summary>
		/// A file that no longer exists is removed from the recent list instead of imported.
		/// </summary>
		void contextMenuItem_Recents_Item_Click(object sender, EventArgs e)
		{
			ToolStripItem menuItem = sender as ToolStripItem;
			Trace.WriteLine("Recents[?].Tag: " + menuItem.Tag);
			string filepath = menuItem.Tag as string;

			if (string.IsNullOrEmpty(filepath) == true)
			{
			Trace.WriteLine("Save As JSON:   Canceled!");
			return;
			}

			bool bIsAvailable = File.Exists(filepath);
			if (bIsAvailable == false)
			{
				List<string> list = (settings.Recently_Used.Entries != null) ? settings.Recently_Used.Entries.ToList() : new List<string>();
				list.Remove(filepath);
				settings.Recently_Used.Entries = list.ToArray();
				RecentsDropdown_Populate();
				return;
			}

			DGV_DeSerialize(filepath);
			Recents_AddEntry(filepath);
			RecentsDropdown_Populate();
		}

		/// <summary>
		/// Returns a two-level per-user folder under local application data, creating each level if
		/// it does not exist.
		/// </summary>
		private string AppSettings_GetBaseDirPath()
		{
			string localAppRoot = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
			localAppRoot += "\\RenriRex";
			if (Directory.Exists(localAppRoot) == false)
			{
				Directory.CreateDirectory(localAppRoot);
			}

			localAppRoot += "\\ClipBoard Speaker";
			if (Directory.Exists(localAppRoot) == false)
			{
				Directory.CreateDirectory(localAppRoot);
			}

			return localAppRoot;
		}

		/// <summary>
		/// Picks the numbered settings folder 001, 002 and so on for this executable. The first
		/// folder that has no Settings.json, or whose file records this executable's path, is used,
		/// and so is one whose file reads as null; a number with no folder is created and used. If
		/// 001 belongs to another path and 002 does not exist, 002 is created and returned.
		/// </summary>
		public string AppSettings_GetDirPath()
		{
			string sFullPathExeFile    = Application.ExecutablePath;
			string sBaseDirPath = AppSettings_GetBaseDirPath();
			string sChkDirPath = "";
			string sChkFile = "";
			for (int i = 1; i < 999; i++)
			{
				string sID = string.Format("{0:000}", i);
				sChkDirPath = sBaseDirPath + "\\" + sID;
				bool bDirExists = Directory.Exists(sChkDirPath);
				if (bDirExists == true)
				{
					sChkFile = sChkDirPath + "\\Settings.json";
					if (File.Exists(sChkFile) == false)
					{
					break;
					}

					string json = File.ReadAllText(sChkFile, Encoding.UTF8);
					JsonAppSettings heldSettings = (JsonAppSettings)JsonUtil.ReadToObject(json, typeof(JsonAppSettings));
					// A file that reads as null is reused, as a folder without one is.
					if ((heldSettings != null) && (heldSettings.Application_FullPath != sFullPathExeFile))
					{
						continue;
					}

					break;
				}
				else
				{
					Directory.CreateDirectory(sChkDirPath);
					break;
				}
			}

			return sChkDirPath;
		}

		/// <summary>
		/// The current playlist is kept beside Settings.json in the same numbered folder.
		/// </summary>
		private string RecentPlaylists_GetFilepath()
		{
			string settingsFilepath = AppSettings_GetDirPath() + "\\Settings.json";
			string dirpath = Path.GetDirectoryName(settingsFilepath);
			return dirpath + "\\Playlist.Current.json";
		}

		/// <summary>
		/// For each log, when more days than its configured limit have passed since the last
		/// rotation, renames the log to a ".back" copy, replacing any older copy, and records the
		/// new date. A missing or unreadable date parses to DateTime.MinValue, so a rotation is
		/// then due.
		/// </summary>
		private void RotateLogs()
		{
			DateTime dtOld;
			DateTime.TryParse(settings.Error_Log_Rotated_Last, out dtOld);
			TimeSpan tDiff = DateTime.Now.Subtract(dtOld);
			if (tDiff.Days > settings.General_ErrorLogDays)
			{
			Trace.WriteLine("Rotate Error Log Now!   Update Last date");
				settings.Error_Log_Rotated_Last = DateTime.Now.ToString();

				if (File.Exists(settings.General_ErrorLogFilepath + ".back"))
				{
				File.Delete(settings.General_ErrorLogFilepath + ".back");
				}
				if (File.Exists(settings.General_ErrorLogFilepath))
				{
				File.Move(settings.General_ErrorLogFilepath, settings.General_ErrorLogFilepath + ".back");
				}
			}

			DateTime.TryParse(settings.Usage_Log_Rotated_Last, out dtOld);
			tDiff = DateTime.Now.Subtract(dtOld);
			if (tDiff.Days > settings.General_UsageLogDays)
			{
				Trace.WriteLine("Rotate Usage Log Now!   Update Last date");
				settings.Usage_Log_Rotated_Last = DateTime.Now.ToString();

				if (File.Exists(settings.General_UsageLogFilepath + ".back"))
				{
					File.Delete(settings.General_UsageLogFilepath + ".back");
				}
				if (File.Exists(settings.General_UsageLogFilepath))
				{
					File.Move(settings.General_UsageLogFilepath, settings.General_UsageLogFilepath + ".back");
				}
			}
		}

		/// <summary>
		/// Loads Settings.json from this executable's folder, upgrades it and rotates the logs;
		/// without a file the defaults stay. It then applies the font, always-on-top, the window
		/// size, position and splitter for the stored orientation, and the highlight and continuous
		/// buttons.
		/// </summary>
		private void AppSettings_Load()
		{
			string filepath = AppSettings_GetDirPath() + "\\Settings.json";
			if (File.Exists(filepath))
			{
				string json = File.ReadAllText(filepath, Encoding.UTF8);
				settings = (JsonAppSettings)JsonUtil.ReadToObject(json, typeof(JsonAppSettings));
				if (settings == null)
				{
					// A file that reads as null gives the default settings.
					settings = new JsonAppSettings();
				}

				AppSettings_MigrateToNewest();
				RotateLogs();
			}

			if (settings.Version != Application.ProductVersion)
			{
				settings.Version = Application.ProductVersion;
			}

			if (settings.TextArea_FontName == null)
			{
				settings.TextArea_FontName = "Segoe UI";
				settings.TextArea_FontSize = 11.25f;
			}

			this.richText.Font = new Font(settings.TextArea_FontName, settings.TextArea_FontSize, FontStyle.Regular);
			this.TopMost = settings.General_MainWindow_AlwaysOnTop;

			if (settings.General_MainWindow_SplitPanelOrient == Orientation.Vertical)
			{
				this.Width = settings.Main_Window_Vertical.Width;
				this.Height = settings.Main_Window_Vertical.Height;
				_bIgnore_SplitterDistanceChanged = true;
				// The splitter handler is muted while the current distance (100 if it is 0), the
				// orientation and the stored distance are applied in turn.
				splitter1.SplitterDistance = (splitter1.SplitterDistance == 0 ? (100) : splitter1.SplitterDistance);
				splitter1.Orientation = Orientation.Vertical;
				splitter1.SplitterDistance = settings.Main_Window_Vertical.Splitter_Distance;
				this.SetDesktopLocation(settings.Main_Window_Vertical.Left, settings.Main_Window_Vertical.Top);
				_bIgnore_SplitterDistanceChanged = false;
			}
			else
			{
				this.Width = settings.Main_Window_Horizontal.Width;
				this.Height = settings.Main_Window_Horizontal.Height;
				_bIgnore_SplitterDistanceChanged = true;
				splitter1.SplitterDistance = (splitter1.SplitterDistance == 0 ? (100) : splitter1.SplitterDistance);
				splitter1.Orientation = Orientation.Horizontal;
				splitter1.SplitterDistance = settings.Main_Window_Horizontal.Splitter_Distance;
				this.SetDesktopLocation(settings.Main_Window_Horizontal.Left, settings.Main_Window_Horizontal.Top);
				_bIgnore_SplitterDistanceChanged = false;
			}

			this.toolButton_Highlight.Checked = settings.TextArea_HighlightText;
			HighlightText_UpdateImage(settings.TextArea_HighlightText);
			this.toolButton_Continuous.Checked = settings.Playlist_IsContinuousPlay;
		}

		/// <summary>
		/// Settings without a Playlist section get one. It carries over a Continuous_Play value
		/// found in the Clipboard section, or "True" if there is none, and adds the default Play
		/// and Stop hot-keys Ctrl+Alt+P and Ctrl+Alt+O.
		/// </summary>
		private void AppSettings_MigrateToNewest()
		{
			// migrate playlist items
			JsonOptionsSection optSect = settings.Options_GetSection(Sects.Name(SectNames.Playlist));
			if(optSect == null)
			{
				// get continuous play setting
				JsonOptionsSection sectClip = settings.Options_GetSection(Sects.Name(SectNames.Clipboard));
				JsonOptionsEntry contPlay = sectClip.Options_GetEntry(Sects.Name(SectPlaylist.Continuous_Play));
				string sContPlay = "True";
				if (contPlay != null)
				{
					sContPlay = contPlay.Value;
				}

				// create Playlist section
				optSect = new JsonOptionsSection();
				optSect.Section = Sects.Name(SectNames.Playlist);
				optSect.Image = Sects.Image(SectNames.Playlist);
				optSect.Properties.Add(settings.NewEntry(Sects.Name(SectPlaylist.Continuous_Play), "bool", sContPlay, null, null));
				optSect.Properties.Add(settings.NewEntry(Sects.Name(SectPlaylist.Play), "hot-key", "Ctrl+Alt+P", null, null));
				optSect.Properties.Add(settings.NewEntry(Sects.Name(SectPlaylist.Stop), "hot-key", "Ctrl+Alt+O", null, null));
				settings.Options.Add(optSect);
			}
		}

		/// <summary>
		/// Writes the settings as UTF-8 JSON into the folder AppSettings_GetDirPath picks for this
		/// executable.
		/// </summary>
		private void AppSettings_Save()
		{
			string filepath = AppSettings_GetDirPath() + "\\Settings.json";
			string jsonString = JsonUtil.WriteFromObject(settings, typeof(JsonAppSettings));
			File.WriteAllText(filepath, jsonString, Encoding.UTF8);
		}

		/// <summary>
		/// Builds a fixed file path under a second per-user folder, creating both folder levels if
		/// they do not exist.
		/// </summary>
		private string ExtraSettings_GetFilepath()
		{
			string localAppRoot = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
			localAppRoot += "\\RenriRex";
			if (Directory.Exists(localAppRoot) == false)
			{
				Directory.CreateDirectory(localAppRoot);
			}

			localAppRoot += "\\ClipboardSpeaker";
			if (Directory.Exists(localAppRoot) == false)
			{
				Directory.CreateDirectory(localAppRoot);
			}

			string filepath = localAppRoot + "\\extra_settings_1.0.0.0.json";
			return filepath;
		}

		private void HighlightText_UpdateImage(bool isToggledOn)
		{
			if (isToggledOn == true)
			{
				this.toolButton_Highlight.Image = Resource1.layers;
			}
			else
			{
				this.toolButton_Highlight.Image = Resource1.layers_off;
			}
		}

		/// <summary>
		/// Also greys or restores every speak cell, because the enabled flags matter only in
		/// continuous play.
		/// </summary>
		void ContinuousPlay_UpdateImage(bool isToggledOn)
		{
			if (isToggledOn == true)
			{
				this.toolButton_Continuous.Image = Resource1.control_repeat_blue;
			}
			else
			{
				this.toolButton_Continuous.Image = Resource1.control_repeat;
			}

			int rowCount = this.gridQue.Rows.Count;
			for (int row = 0; row < rowCount; row++)
			{
				Cell_SetEnabled(gridQue.Rows[row].Cells["speak"], settings.Playlist_IsContinuousPlay);
			}
		}

		private void MarkupText_UpdateImage(bool isToggledOn)
		{
			if (isToggledOn == true)
			{
				this.toolButton_Markup.Image = Resource1.script_code;
			}
			else
			{
				this.toolButton_Markup.Image = Resource1.script;
			}
		}

		/// <summary>
		/// Reloads the playlist saved on closing, if the file exists, and then shades the speak
		/// cells for the continuous setting, which DGV_DeSerialize does not do.
		/// </summary>
		private void DGV_LoosePlaylistItems_AutoLoad()
		{
			string filepath = RecentPlaylists_GetFilepath();
			bool bIsAvailable = File.Exists(filepath);
			if (bIsAvailable == false)
			{
				Trace.WriteLine("File not found: " + filepath + "    ABORTING!");
				return;
			}

			DGV_DeSerialize(filepath);
			ContinuousPlay_UpdateImage(settings.Playlist_IsContinuousPlay);
		}

		/// <summary>
		/// Replaces the saved playlist file with the whole current grid, for the next start.
		/// </summary>
		private void DGV_LoosePlaylistItems_AutoSave()
		{
			string json = DGV_Serialize();
			string filepath = RecentPlaylists_GetFilepath();
			if (string.IsNullOrEmpty(filepath) == false)
			{
				if (File.Exists(filepath))
				{
					File.Delete(filepath);
				}

				File.WriteAllText(filepath, json);
			}
		}

		/// <summary>
		/// Returns the chosen file name and sets ext to the pattern of the chosen filter. The
		/// filter splits into description and pattern pairs, so FilterIndex 1 gives item 1,
		/// "*.wav", 2 gives item 3, "*.mp3", and 3 gives item 5, "*.*".
		/// </summary>
		private string GetSaveAsAudioFilepath(ref string ext)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "WAV files (*.wav)|*.wav|" + "MP3 files (*.mp3)|*.mp3|" + "All files (*.*)|*.*";

			if (dialog.ShowDialog() == DialogResult.Cancel)
			{
				return "";
			}

			string[] fileType = dialog.Filter.Split(new char[] { '|' });
			ext = fileType[(dialog.FilterIndex * 2) - 1];

			return dialog.FileName;
		}

		/// <summary>
		/// Swaps the playback handlers for the MP3 saving ones, cancels any playing row, points the
		/// synthesizer at a new memory stream and starts speaking. The handlers are swapped before
		/// the cancel, so the cancelled playback's completion reaches savingMP3_SpeakCompleted,
		/// which passes over it because its prompt is not _savingPrompt.
		/// </summary>
		void SaveAsMP3(string text, string filepath)
		{
			talking.Synth.SpeakProgress -= new EventHandler<SpeakProgressEventArgs>(talking_SpeakProgress);
			talking.Synth.SpeakCompleted -= new EventHandler<SpeakCompletedEventArgs>(talking_SpeakCompleted);
			talking.Synth.SpeakProgress += new EventHandler<SpeakProgressEventArgs>(savingMP3_SpeakProgress);
			talking.Synth.SpeakCompleted += new EventHandler<SpeakCompletedEventArgs>(savingMP3_SpeakCompleted);

			if (talking.Synth.State == SynthesizerState.Speaking)
			{
				talking.Synth.SpeakAsyncCancelAll();
				Row_Stop(this.gridQue.GetRowIndexForStatus("Play"));
			}

			// set vars
			_saveAsMP3_filepath = filepath;
			_saveAsMP3_wave = new MemoryStream();
			talking.Synth.SetOutputToWaveStream(_saveAsMP3_wave);

			// read selected item
			_nSavingText_Length = text.Length;
			try
			{ 
			_savingPrompt = talking.Synth.SpeakAsync(text);
			}
			catch (Exception ex)
			{
			Trace.WriteLine("SaveAsMP3:  Exception:  " + ex.Message);
			}
		}

		/// <summary>
		/// Same as SaveAsMP3, but the text is spoken as SSML.
		/// </summary>
		void SSML_SaveAsMP3(string text, string filepath)
		{
			talking.Synth.SpeakProgress -= new EventHandler<SpeakProgressEventArgs>(talking_SpeakProgress);
			talking.Synth.SpeakCompleted -= new EventHandler<SpeakCompletedEventArgs>(talking_SpeakCompleted);
			talking.Synth.SpeakProgress += new EventHandler<SpeakProgressEventArgs>(savingMP3_SpeakProgress);
			talking.Synth.SpeakCompleted += new EventHandler<SpeakCompletedEventArgs>(savingMP3_SpeakCompleted);

			if (talking.Synth.State == SynthesizerState.Speaking)
			{
				talking.Synth.SpeakAsyncCancelAll();
				Row_Stop(this.gridQue.GetRowIndexForStatus("Play"));
			}

			// set vars
			_saveAsMP3_filepath = filepath;
			_saveAsMP3_wave = new MemoryStream();
			talking.Synth.SetOutputToWaveStream(_saveAsMP3_wave);

			// read selected item
			_nSavingText_Length = text.Length;
			try
			{
			_savingPrompt = talking.Synth.SpeakSsmlAsync(text);
			}
			catch (Exception ex)
			{
			Trace.WriteLine("SSML_SaveAsMP3:  Exception:  " + ex.Message);
			}
		}

		/// <summary>
		/// Like SaveAsMP3, but the synthesizer writes straight to the WAV file, so the completion
		/// handler only restores the output and the handlers.
		/// </summary>
		void SaveAsWAV(string text, string filepath)
		{
			talking.Synth.SpeakProgress -= new EventHandler<SpeakProgressEventArgs>(talking_SpeakProgress);
			talking.Synth.SpeakCompleted -= new EventHandler<SpeakCompletedEventArgs>(talking_SpeakCompleted);
			talking.Synth.SpeakProgress += new EventHandler<SpeakProgressEventArgs>(savingWAV_SpeakProgress);
			talking.Synth.SpeakCompleted += new EventHandler<SpeakCompletedEventArgs>(savingWAV_SpeakCompleted);

			if (talking.Synth.State == SynthesizerState.Speaking)
			{
				talking.Synth.SpeakAsyncCancelAll();
				Row_Stop(this.gridQue.GetRowIndexForStatus("Play"));
			}

			// set vars
			// (done by "SetOutputToWaveFile()")
			talking.Synth.SetOutputToWaveFile(filepath); // only supports WAV output (MP3 not supported)

			// read selected item
			_nSavingText_Length = text.Length;
			try
			{
			_savingPrompt = talking.Synth.SpeakAsync(text);
			}
			catch (Exception ex)
			{
			Trace.WriteLine("SaveAsWAV:  Exception:  " + ex.Message);
			}
		}

		/// <summary>
		/// Same as SaveAsWAV, but the text is spoken as SSML.
		/// </summary>
		void SSML_SaveAsWAV(string text, string filepath)
		{
			talking.Synth.SpeakProgress -= new EventHandler<SpeakProgressEventArgs>(talking_SpeakProgress);
			talking.Synth.SpeakCompleted -= new EventHandler<SpeakCompletedEventArgs>(talking_SpeakCompleted);
			talking.Synth.SpeakProgress += new EventHandler<SpeakProgressEventArgs>(savingWAV_SpeakProgress);
			talking.Synth.SpeakCompleted += new EventHandler<SpeakCompletedEventArgs>(savingWAV_SpeakCompleted);

			if (talking.Synth.State == SynthesizerState.Speaking)
			{
				talking.Synth.SpeakAsyncCancelAll();
				Row_Stop(this.gridQue.GetRowIndexForStatus("Play"));
			}

			// set vars
			// (done by "SetOutputToWaveFile()")
			talking.Synth.SetOutputToWaveFile(filepath); // only supports WAV output (MP3 not supported)

			// read selected item
			_nSavingText_Length = text.Length;
			try
			{
			_savingPrompt = talking.Synth.SpeakSsmlAsync(text);
			}
			catch (Exception ex)
			{
			Trace.WriteLine("SSML_SaveAsWAV:  Exception:  " + ex.Message);
			}
		}

		/// <summary>
		/// Percentage of characters spoken: position 50 of a 200-character text shows 25.
		/// </summary>
		void savingWAV_SpeakProgress(object sender, SpeakProgressEventArgs e)
		{
			Trace.WriteLine("savingWAV_SpeakProgress: " + e.CharacterPosition);
			float checkValue = ((e.CharacterPosition * 100.0f) / _nSavingText_Length);
			prc.SetMessage("Saving %: " + checkValue);
			prc.SetProgressBarValue((int)checkValue);
		}

		/// <summary>
		/// Passes over completions of other prompts. For the save's own prompt, it returns the
		/// output to the audio device, shows the done state with a Show button, and restores the
		/// playback handlers.
		/// </summary>
		async void savingWAV_SpeakCompleted(object sender, SpeakCompletedEventArgs e)
		{
			Trace.WriteLine("savingWAV_SpeakCompleted");
			if (e.Prompt != _savingPrompt)
			{
				return;
			}
			talking.Synth.SetOutputToDefaultAudioDevice();
			float checkValue = 100;
			prc.SetMessage("Saving %: " + checkValue);
			prc.SetProgressBarValue((int)checkValue);
			await Task.Delay(200);
			await Task.Delay(200);

			prc.SetProgressBarValue(100);
			prc.Text = "Done Processing";
			prc.SetMessage("Saved File: ../" + Path.GetFileName(prc.ShowFile));
			prc.ShowOpenFileButton(true);
			prc.Cursor = Cursors.Default;
			prc.isProcessing = false;
			prc.SetShowButtonText("Show");
			prc.Closed -= Processing_Closed;

			talking.Synth.SpeakProgress -= new EventHandler<SpeakProgressEventArgs>(savingWAV_SpeakProgress);
			talking.Synth.SpeakCompleted -= new EventHandler<SpeakCompletedEventArgs>(savingWAV_SpeakCompleted);
			talking.Synth.SpeakProgress += new EventHandler<SpeakProgressEventArgs>(talking_SpeakProgress);
			talking.Synth.SpeakCompleted += new EventHandler<SpeakCompletedEventArgs>(talking_SpeakCompleted);
		}

		/// <summary>
		/// Same percentage as the WAV progress: character position over the saved text's length.
		/// </summary>
		void savingMP3_SpeakProgress(object sender, SpeakProgressEventArgs e)
		{
			Trace.WriteLine("savingMP3_SpeakProgress: " + e.CharacterPosition);
			float checkValue = ((e.CharacterPosition * 100.0f) / _nSavingText_Length);
			prc.SetMessage("Saving %: " + checkValue);
			prc.SetProgressBarValue((int)checkValue);
		}

		/// <summary>
		/// For the save's own prompt, converts the buffered wave into the MP3 file, disposes the
		/// buffer, closes the progress window and restores the playback handlers.
		/// </summary>
		async void savingMP3_SpeakCompleted(object sender, SpeakCompletedEventArgs e)
		{
			Trace.WriteLine("savingMP3_SpeakCompleted");
			if (e.Prompt != _savingPrompt)
			{
				return;
			}
			_saveAsMP3_wave.ConvertWaveStreamToMp3File(_saveAsMP3_filepath);
			_saveAsMP3_wave.Dispose();
			talking.Synth.SetOutputToDefaultAudioDevice();
			float checkValue = 100;
			prc.SetMessage("Saving %: " + checkValue);
			prc.SetProgressBarValue((int)checkValue);
			await Task.Delay(200);
			await Task.Delay(200);
			prc.isProcessing = false;
			prc.Close();
			prc.Closed -= Processing_Closed;

			talking.Synth.SpeakProgress -= new EventHandler<SpeakProgressEventArgs>(savingMP3_SpeakProgress);
			talking.Synth.SpeakCompleted -= new EventHandler<SpeakCompletedEventArgs>(savingMP3_SpeakCompleted);
			talking.Synth.SpeakProgress += new EventHandler<SpeakProgressEventArgs>(talking_SpeakProgress);
			talking.Synth.SpeakCompleted += new EventHandler<SpeakCompletedEventArgs>(talking_SpeakCompleted);
		}

		/// <summary>
		/// Switches to the vertical layout and applies that layout's stored size, position and
		/// splitter distance. The matching change handlers are muted meanwhile, so the intermediate
		/// values do not overwrite the stored ones.
		/// </summary>
		private void Splitter1_Update_VerticalLayout()
		{
			settings.General_MainWindow_SplitPanelOrient = Orientation.Vertical;

			_bIgnore_WindowSizeChanged = true;
			this.Width = settings.Main_Window_Vertical.Width;
			this.Height = settings.Main_Window_Vertical.Height;
			_bIgnore_WindowSizeChanged = false;

			_bIgnore_WindowLocationChanged = true;
			int newLeft = settings.Main_Window_Vertical.Left;
			int newTop = settings.Main_Window_Vertical.Top;
			this.SetDesktopLocation(newLeft, newTop);
			_bIgnore_WindowLocationChanged = false;

			_bIgnore_SplitterDistanceChanged = true;
			this.splitter1.Orientation = Orientation.Vertical;
			this.splitter1.SplitterDistance = settings.Main_Window_Vertical.Splitter_Distance;
			_bIgnore_SplitterDistanceChanged = false;

			// keep the selected row in view
			int row = ((this.gridQue.SelectedRows.Count == 1) ? this.gridQue.SelectedRows[0].Index : -1);
			if (row != -1)
			{
				this.gridQue.FirstDisplayedScrollingRowIndex = row;
			}
		}

		/// <summary>
		/// Horizontal counterpart of Splitter1_Update_VerticalLayout.
		/// </summary>
		private void Splitter1_Update_HorizontalLayout()
		{
			settings.General_MainWindow_SplitPanelOrient = Orientation.Horizontal;

			_bIgnore_WindowSizeChanged = true;
			this.Width = settings.Main_Window_Horizontal.Width;
			this.Height = settings.Main_Window_Horizontal.Height;
			_bIgnore_WindowSizeChanged = false;

			_bIgnore_WindowLocationChanged = true;
			int newLeft = settings.Main_Window_Horizontal.Left;
			int newTop = settings.Main_Window_Horizontal.Top;
			this.SetDesktopLocation(newLeft, newTop);
			_bIgnore_WindowLocationChanged = false;

			_bIgnore_SplitterDistanceChanged = true;
			this.splitter1.Orientation = Orientation.Horizontal;
			this.splitter1.SplitterDistance = settings.Main_Window_Horizontal.Splitter_Distance;
			_bIgnore_SplitterDistanceChanged = false;

			// keep the selected row in view
			int row = ((this.gridQue.SelectedRows.Count == 1) ? this.gridQue.SelectedRows[0].Index : -1);
			if (row != -1)
			{
				this.gridQue.FirstDisplayedScrollingRowIndex = row;
			}
		}

		/// <summary>
		/// Muting flags raised around layout changes made in code; the splitter, size and location
		/// handlers return while they are set.
		/// </summary>
		bool _bIgnore_SplitterDistanceChanged = false;
		bool _bIgnore_WindowSizeChanged = false;
		bool _bIgnore_WindowLocationChanged = false;
		/// <summary>
		/// Applies a change made in the options window to this form. The row names a section, a
		/// property and a value, which are mapped to enums. Orientation and always-on-top read the
		/// new value from the settings; the others parse it from the row, and several entries do
		/// nothing here. Any change that acted is written to the usage log.
		/// </summary>
		private void PropertyValue_Changed(DataGridViewRow row)
		{
			string sSect = row.Cells["section"].Value as string;
			string sProp = row.Cells["property"].Value as string;
			string sValue = row.Cells["value"].Value as string;
			bool bRefresh = false;
			int nResults;
			float nFloat;
			SectNames currSect = Sects.ToEnum<SectNames>(sSect);
			switch (currSect)
			{
				case SectNames.General:
				SectGeneral general = Sects.ToEnum<SectGeneral>(sProp);
				switch (general)
				{
					case SectGeneral.Restore_Window:
					break;
					case SectGeneral.Minimize_Window:
					break;
					case SectGeneral.Usage_Log_File:
					break;
					case SectGeneral.Split_Panel_Orient:
					if (settings.General_MainWindow_SplitPanelOrient == Orientation.Vertical)
					{
						Splitter1_Update_VerticalLayout();
					}
					else
					{
						Splitter1_Update_HorizontalLayout();
					}

					bRefresh = true;
					break;
					case SectGeneral.Always_On_Top:
					this.TopMost = settings.General_MainWindow_AlwaysOnTop;
					bRefresh = true;
					break;
				}
				break;
				case SectNames.Clipboard:
				SectClipboard clip = Sects.ToEnum<SectClipboard>(sProp);
				switch (clip)
				{
					case SectClipboard.Enable_Monitoring:
						break;
					case SectClipboard.Disable_Monitoring:
						break;
					case SectClipboard.Monitor:
					bool bCheckBox;
					bool.TryParse(sValue, out bCheckBox);
					settings.Clipboard_Monitor = bCheckBox;
					bRefresh = true;
					break;
				}
				break;
				case SectNames.Playlist:
				SectPlaylist play = Sects.ToEnum<SectPlaylist>(sProp);
				switch (play)
				{
					case SectPlaylist.Play:
						break;
					case SectPlaylist.Stop:
						break;
					case SectPlaylist.Continuous_Play:
					bool bCheckBox;
					bool.TryParse(sValue, out bCheckBox);
					// Setting the button fires its CheckedChanged handler, which stores the
					// setting and regreys the speak cells.
					this.toolButton_Continuous.Checked = bCheckBox;
					bRefresh = true;
					break;
				}
				break;
				case SectNames.Text_to_Speech:
				SectTextToSpeech tts = Sects.ToEnum<SectTextToSpeech>(sProp);
				switch (tts)
				{
					case SectTextToSpeech.Voice_Name:
					int index = this.toolCombo_Voices.FindStringExact(sValue);
					this.toolCombo_Voices.SelectedIndex = index;
					bRefresh = true;
					break;
					case SectTextToSpeech.Voice_Volume:
					int.TryParse(sValue, out nResults);
					// Setting the slider fires its ValueChanged handler, which applies the value
					// to the synthesizer and the settings.
					this.trackBar_Volume.TrackBar.Value = nResults;
					bRefresh = true;
					break;
					case SectTextToSpeech.Voice_Rate:
					int.TryParse(sValue, out nResults);
					this.trackBar_VoiceRate.TrackBar.Value = nResults;
					bRefresh = true;
					break;
				}
				break;
				case SectNames.Text_Area:
				SectTextArea ta = Sects.ToEnum<SectTextArea>(sProp);
				switch (ta)
				{
					case SectTextArea.Highlight_Text:
					bool bCheckBox;
					bool.TryParse(sValue, out bCheckBox);
					this.toolButton_Highlight.Checked = bCheckBox;
					bRefresh = true;
					break;
					case SectTextArea.Font_Name:
					this.richText.Font = new Font(sValue, settings.TextArea_FontSize);
					bRefresh = true;
					break;
					case SectTextArea.Font_Size:
					float.TryParse(sValue, out nFloat);
					this.richText.Font = new Font(settings.TextArea_FontName, nFloat);
					bRefresh = true;
					break;
				}
				break;
				case SectNames.License:
				SectLicense lic = Sects.ToEnum<SectLicense>(sProp);
				switch (lic)
				{
					case SectLicense.License_Key:
						break;
					case SectLicense.Activation_ID:
						break;
					case SectLicense.Expire_Date:
						break;
				}
				break;
			}
			if (bRefresh == true)
			{
				Usage_Log_Append("Setting Changed.  " + sSect + " / " + sProp + " / " + sValue);
			}
		}

		private void Processing_Closed(object sender, System.EventArgs e)
		{
			Trace.WriteLine("frmProcessing:  Window Closed");
		}

		/// <summary>
		/// Shows the entry in the Logging tab with a timestamp and a [Usage.log] tag, then passes
		/// the timestamped text to Globals, which writes it if the usage log is active.
		/// </summary>
		private void Usage_Log_Append(string sMsg)
		{
			string sDT, sLogEntry;
			sDT = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
			sMsg = sDT + ": " + sMsg;
			sLogEntry = "[Usage.log] " + sMsg;
			this.listBox_Logging.Items.Add(sLogEntry);

			Globals.Usage_Log_Append(sMsg);
		}

		/// <summary>
		/// Error-log counterpart of Usage_Log_Append, tagged [Error.log].
		/// </summary>
		private void Error_Log_Append(string sMsg)
		{
			string sDT, sLogEntry;
			sDT = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
			sMsg = sDT + ": " + sMsg;
			sLogEntry = "[Error.log] " + sMsg;
			this.listBox_Logging.Items.Add(sLogEntry);

			Globals.Error_Log_Append(sMsg);
		}

		#endregion

	}

}
