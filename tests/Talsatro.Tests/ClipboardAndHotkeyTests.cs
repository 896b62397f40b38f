/*
 * Checks how the playlist answers clipboard copies and global hot-keys made from outside the
 * program: xclip owns the clipboard and xdotool presses keys, and a second native clipboard viewer
 * checks that the viewer chain is kept. Dispose kills every xclip process after each test because
 * each Copy leaves one running. Tests that assert nothing more arrives sleep a fixed time before
 * they count rows.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Talsatro.Tests {
	/// <summary>Another X client copies text and presses keys, as a user's programs do.</summary>
	public class ClipboardAndHotkeyTests : IDisposable {
		public void Dispose() {
			foreach (Process p in Process.GetProcessesByName("xclip")) p.Kill();
		}

		/// <summary>xclip serves the clipboard until it is ended.</summary>
		static void Copy(string text) {
			// Only stdin is closed. Disposing the Process object doesn't end xclip, which keeps
			// serving the text until Dispose kills it.
			ProcessStartInfo psi = new ProcessStartInfo("xclip", "-selection clipboard");
			psi.UseShellExecute = false;
			psi.RedirectStandardInput = true;
			psi.RedirectStandardOutput = true;
			using (Process p = Process.Start(psi)) {
				p.StandardInput.Write(text);
				p.StandardInput.Close();
			}
		}

		[Fact]
		public void CopiedParagraphsBecomeRowsAndAreSpoken() {
			Ui.Start();
			// Blank lines split the copy into three rows. The single newline stays inside the
			// second row, and the first row is then expected to play.
			Copy("First paragraph.\n\nSecond paragraph,\nstill second.\n\nThird paragraph.");
			Ui.WaitFor(() => Ui.Grid.Rows.Count == 3);
			Assert.Equal("Second paragraph,\nstill second.", Ui.Cell(1, "text"));
			Ui.WaitFor(() => Ui.Cell(0, "status") == "Play");
			Ui.Close();
		}

		/// <summary>Another clipboard viewer, as a user's programs may hold.</summary>
		class Viewer : NativeWindow {
			public int nDrawClipboard;
			protected override void WndProc(ref Message m) {
				// 0x308 is WM_DRAWCLIPBOARD, the notice passed along the viewer chain on each
				// clipboard change.
				if (m.Msg == 0x308) nDrawClipboard++;
				base.WndProc(ref m);
			}
		}
		[DllImport("user32.dll")]
		static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);
		[DllImport("user32.dll")]
		static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

		[Fact]
		public void AViewerThatJoinedTheChainBeforeTheProgramIsStillToldOfCopies() {
			Ui.Start();
			Viewer viewer = Ui.On(() => {
				Viewer v = new Viewer();
				v.CreateHandle(new CreateParams { Caption = "" });
				SetClipboardViewer(v.Handle);
				return v;
			});
			IntPtr handle = viewer.Handle;
			// The restarted program joins the chain after this viewer, so the viewer hears of the
			// copy only if the program passes the notice on.
			Ui.Close();
			Ui.Start();
			Ui.On(() => Clipboard.SetText("Seen by both."));
			Ui.WaitFor(() => Ui.Grid.Rows.Count == 1);
			Ui.WaitFor(() => viewer.nDrawClipboard > 0);
			Ui.Close();
			// Takes the viewer out of the chain so later tests run without it.
			ChangeClipboardChain(handle, IntPtr.Zero);
		}

		[Fact]
		public void ACopiedImageIsPassedOverAndTheNextTextIsQueued() {
			Ui.Start();
			string png = Path.Combine(Ui.DataDir, "copied.png");
			using (Bitmap image = new Bitmap(4, 4)) image.Save(png, ImageFormat.Png);
			// The image copy is not awaited and gets a second to own the clipboard before the text
			// replaces it. Only the text is expected to become a row.
			Process.Start("xclip", "-selection clipboard -t image/png -i " + png);
			Thread.Sleep(1000);
			Copy("After the image.");
			Ui.WaitFor(() => Ui.Grid.Rows.Count == 1);
			Assert.Equal("After the image.", Ui.Cell(0, "text"));
			Ui.Close();
		}

		[Fact]
		public void ACopyMadeByTheProgramItselfIsQueuedOnce() {
			Ui.Start();
			// The 1.5-second wait lets a second notice of the program's own copy show up as a
			// second row.
			Ui.On(() => Clipboard.SetText("Copied by code."));
			Ui.WaitFor(() => Ui.Grid.Rows.Count > 0);
			Thread.Sleep(1500);
			Assert.Equal(1, Ui.On(() => Ui.Grid.Rows.Count));
			Ui.Close();
		}

		[Fact]
		public void WithoutContinuousPlayACopyJumpsFromTheRowBeingSpoken() {
			Ui.Start();
			// The click turns continuous play off, as the assert checks.
			Ui.Click("toolButton_Continuous");
			Assert.False(frmMain.settings.Playlist_IsContinuousPlay);
			Ui.AddRow("This long row is being spoken when another text is copied and jumped to.");
			Ui.Click("toolButton_Play");
			Copy("Jumped to.");
			Ui.WaitFor(() => Ui.Grid.Rows.Count == 2 && Ui.Cell(1, "status") == "Play");
			// The row spoken before the copy is expected to end at Stop once the copied row plays.
			Assert.Equal("Stop", Ui.Cell(0, "status"));
			Ui.Close();
		}

		[Fact]
		public void CopiedTextIsCutWhileLimited() {
			Ui.Start();
			Copy(new string('a', 300));
			Ui.WaitFor(() => Ui.Grid.Rows.Count == 1);
			// 300 characters go in and 148 stay while limited.
			Assert.Equal(148, Ui.Cell(0, "text").Length);
			Ui.Close();
		}

		[Fact]
		public void WithMonitoringDisabledByItsHotkeyNothingIsAdded() {
			// X keeps Ctrl+Alt+F1..F12 for itself, so these are set to other keys.
			Ui.StoreSettings(s => {
				s.Options_GetSection("Clipboard").Options_GetEntry("Disable Monitoring").Value = "Ctrl+Alt+D";
				s.Options_GetSection("Clipboard").Options_GetEntry("Enable Monitoring").Value = "Ctrl+Alt+E";
			});
			Ui.Start(false);
			Ui.Xdotool("key ctrl+alt+d");
			Ui.WaitFor(() => !frmMain.settings.Clipboard_Monitor);
			Copy("Not for the playlist.");
			Thread.Sleep(1500);
			Assert.Equal(0, Ui.On(() => Ui.Grid.Rows.Count));
			Ui.Xdotool("key ctrl+alt+e");
			Ui.WaitFor(() => frmMain.settings.Clipboard_Monitor);
			Ui.Close();
		}

		/// <summary>
		/// Clicks 5 pixels inside the screen position of column 2 of the row, then waits until the
		/// grid shows the row selected.
		/// </summary>
		static void ClickRow(int row) {
			System.Drawing.Point p = Ui.On(() => Ui.Grid.PointToScreen(Ui.Grid.GetCellDisplayRectangle(2, row, true).Location));
			Ui.ClickAt(new System.Drawing.Point(p.X + 5, p.Y + 5));
			Ui.WaitFor(() => Ui.Grid.Rows[row].Selected);
		}

		[Fact]
		public void PlayHotkeyStartsTheSelectedRowAndMinimizeHotkeyMinimizes() {
			frmMain main = Ui.Start();
			Ui.AddRow("Started by its hot-key.");
			Ui.AddRow("Clicked after it.");
			ClickRow(0);
			Ui.Xdotool("key ctrl+alt+p");
			Ui.WaitFor(() => Ui.Cell(0, "status") == "Play");
			Ui.Xdotool("key ctrl+alt+p");
			Ui.WaitFor(() => Ui.Cell(0, "status") == "Pause");
			// The hot-key's modifiers are let go in the main window too: a click selects one row.
			ClickRow(1);
			Ui.WaitFor(() => Ui.Grid.SelectedRows.Count == 1 && Ui.Grid.SelectedRows[0].Index == 1);
			Ui.Xdotool("key ctrl+alt+h");
			Ui.WaitFor(() => main.WindowState == FormWindowState.Minimized);
			Ui.Xdotool("key ctrl+alt+s");
			Ui.WaitFor(() => main.WindowState == FormWindowState.Normal);
			Ui.Close();
		}
	}
}
