/*
 * Drives the main window's toolbar Save and the context menu's text export, then checks the
 * written files by their bytes and lines. SaveRow is the shared path: it selects a row, clicks
 * Save, answers the "Save As" dialog and the "Limited Save" message in that order, and waits for
 * the processing form to finish before reading the file. Its filter index picks the format, 1 for
 * WAV and 2 for MP3. Each test starts and closes its own window, and writes into an "out" folder
 * under the data directory.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Talsatro.Tests {
	public class SavingTests {
		/// <summary>Saves the selected row through the toolbar's Save, as a Limited user does.</summary>
		static byte[] SaveRow(int row, string path, int filterIndex) {
			Ui.Select(row);
			// The click is posted because it opens modal dialogs, which the next two calls must
			// answer.
			Ui.Post(() => Ui.Get<ToolStripItem>(Ui.Main, "toolButton_Save").PerformClick());
			Ui.AnswerFileDialog("Save As", path, filterIndex);
			Ui.AnswerMessageBox("Limited Save");
			// Reading the file before the processing form is idle could return a partial file.
			Ui.WaitFor(() => !Ui.Get<FormProcessing>(Ui.Main, "prc").isProcessing);
			return File.ReadAllBytes(path);
		}

		[Fact]
		public void RowSavedAsWavGrowsWithItsText() {
			Ui.Start();
			Ui.AddRow("One.");
			Ui.AddRow("One two three four five six seven eight.");
			string dir = Directory.CreateDirectory(Path.Combine(Ui.DataDir, "out")).FullName;
			byte[] shortWav = SaveRow(0, Path.Combine(dir, "short.wav"), 1);
			byte[] longWav = SaveRow(1, Path.Combine(dir, "long.wav"), 1);
			Assert.Equal("RIFF", Encoding.ASCII.GetString(longWav, 0, 4));
			// Eight words against one should give well over twice the audio, not just a larger
			// header.
			Assert.True(longWav.Length > shortWav.Length * 2);
			Ui.Close();
		}

		[Fact]
		public void RowSavedAsMp3StartsWithAnMp3FrameOrTag() {
			Ui.Start();
			Ui.AddRow("One two three.");
			string path = Path.Combine(Directory.CreateDirectory(Path.Combine(Ui.DataDir, "out")).FullName, "row.mp3");
			byte[] mp3 = SaveRow(0, path, 2);
			// An MP3 begins either with an ID3 tag or with a frame sync, which is 0xFF followed by
			// a byte whose top three bits are set.
			Assert.True(Encoding.ASCII.GetString(mp3, 0, 3) == "ID3" || (mp3[0] == 0xFF && (mp3[1] & 0xE0) == 0xE0));
			Assert.True(mp3.Length > 1000);
			Ui.Close();
		}

		[Fact]
		public void AnEmptyRowSavesAsAnEmptyWavAndAsMp3AndPlayGoesOnAfter() {
			Ui.Start();
			Ui.AddRow("");
			string dir = Directory.CreateDirectory(Path.Combine(Ui.DataDir, "out")).FullName;
			// 44 bytes is the bare RIFF/WAVE header, so empty text must write a header with no
			// samples rather than fail.
			Assert.Equal(44, SaveRow(0, Path.Combine(dir, "empty.wav"), 1).Length);
			SaveRow(0, Path.Combine(dir, "empty.mp3"), 2);
			Ui.AddRow("Spoken after the empty save.");
			Ui.Select(1);
			Ui.Click("toolButton_Play");
			// Play must still start after the empty saves.
			Assert.Equal("Play", Ui.Cell(1, "status"));
			Ui.WaitFor(() => Ui.Cell(1, "status") == "Stop");
			Ui.Close();
		}

		[Fact]
		public void ARowSavedWhileAnotherIsSpokenIsSavedWholeAndTheSpokenRowStops() {
			Ui.Start();
			Ui.AddRow("This long row is being spoken while the next row is saved, word after word after word.");
			Ui.AddRow("Saved while the first row is spoken.");
			Ui.AddRow("Not played after the save.");
			string dir = Directory.CreateDirectory(Path.Combine(Ui.DataDir, "out")).FullName;
			foreach (int filter in new[] { 1, 2 }) {
				string ext = (filter == 1) ? ".wav" : ".mp3";
				byte[] alone = SaveRow(1, Path.Combine(dir, "alone" + ext), filter);
				Ui.Select(0);
				Ui.Click("toolButton_Play");
				// Saving during speech must give byte for byte the same file as saving alone.
				Assert.Equal(alone, SaveRow(1, Path.Combine(dir, "spoken" + ext), filter));
				Assert.Equal("Stop", Ui.Cell(0, "status"));
				// After the save, continuous play must not move on to row 2, which stays Ready.
				Assert.Equal("Ready", Ui.Cell(2, "status"));
			}
			Ui.Close();
		}

		[Fact]
		public void SaveAllAsTextWritesTheTickedRowsOneLineEach() {
			frmMain main = Ui.Start();
			Ui.AddRow("First row.");
			Ui.AddRow("Second row.");
			Ui.AddRow("Third row.");
			// Clicking column 0 of row 1 unticks its Speak box, so only rows 0 and 2 are exported.
			Ui.On(() => Ui.Call(main, "gridQue_CellClick", Ui.Grid, new DataGridViewCellEventArgs(0, 1)));
			string path = Path.Combine(Directory.CreateDirectory(Path.Combine(Ui.DataDir, "out")).FullName, "all.txt");
			Ui.Post(() => Ui.Get<ToolStripItem>(main, "contextMenuItem_AsText").PerformClick());
			Ui.AnswerFileDialog("Save As text file", path);
			// The prc form may still be null until the first processing starts, so it is checked
			// for null before isProcessing.
			Ui.WaitFor(() => Ui.Get<FormProcessing>(main, "prc") != null && !Ui.Get<FormProcessing>(main, "prc").isProcessing);
			Assert.Equal(new[] { "First row.", "Third row." }, File.ReadAllLines(path));
			Ui.Close();
		}
	}
}
