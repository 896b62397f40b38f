/*
 * Plays rows through the toolbar and checks each row's status cell together with the speech
 * synthesizer's state. The State property reads the synthesizer on the UI thread through Ui.On.
 * The tests cover a row spoken to its end, continuous play skipping an unticked row, and Play
 * acting as pause and resume with Stop ending the speech.
 */
using System.Speech.Synthesis;
using System.Windows.Forms;
using Xunit;

namespace Talsatro.Tests {
	public class SpeakingTests {
		static SynthesizerState State {
			get { return Ui.On(() => frmMain.talking.Synth.State); }
		}

		[Fact]
		public void RowPlayedToItsEndStopsWithTheProgressBarFull() {
			frmMain main = Ui.Start();
			Ui.AddRow("One two three four.");
			Ui.Click("toolButton_Play");
			Assert.Equal("Play", Ui.Cell(0, "status"));
			ProgressBar bar = Ui.Get<ProgressBar>(main, "progressBar1");
			// Waiting for a value strictly between zero and the maximum shows that progress
			// advances during speech, not only at its end.
			Ui.WaitFor(() => bar.Value > 0 && bar.Value < bar.Maximum);
			Ui.WaitFor(() => Ui.Cell(0, "status") == "Stop");
			Assert.Equal(SynthesizerState.Ready, State);
			// The maximum is 4 for the four words of the text, so progress is counted per word.
			Assert.Equal(4, Ui.On(() => bar.Maximum));
			Assert.Equal(4, Ui.On(() => bar.Value));
			Ui.Close();
		}

		[Fact]
		public void ContinuousPlayMovesToTheNextTickedRowAndSkipsAnUntickedOne() {
			frmMain main = Ui.Start();
			Ui.AddRow("First.");
			Ui.AddRow("Second.");
			Ui.AddRow("Third.");
			// The Speak box toggles on a click in its column.
			Ui.On(() => Ui.Call(main, "gridQue_CellClick", Ui.Grid, new DataGridViewCellEventArgs(0, 1)));
			Ui.Select(0);
			Ui.Click("toolButton_Play");
			Ui.WaitFor(() => Ui.Cell(2, "status") == "Play");
			Assert.Equal("Stop", Ui.Cell(0, "status"));
			// Row 1 was unticked, so continuous play went from row 0 straight to row 2 and left
			// row 1 Ready.
			Assert.Equal("Ready", Ui.Cell(1, "status"));
			Ui.WaitFor(() => Ui.Cell(2, "status") == "Stop");
			Ui.Close();
		}

		[Fact]
		public void PlayPausesAndResumesAndStopEndsTheSpeech() {
			frmMain main = Ui.Start();
			Ui.AddRow("This sentence is long enough to be paused, resumed and then stopped before its end.");
			Ui.Click("toolButton_Play");
			// A second click on Play while the row is speaking pauses it.
			Ui.Click("toolButton_Play");
			Assert.Equal(SynthesizerState.Paused, State);
			Assert.Equal("Pause", Ui.Cell(0, "status"));
			Ui.Click("toolButton_Play");
			Assert.Equal(SynthesizerState.Speaking, State);
			Assert.Equal("Play", Ui.Cell(0, "status"));
			Ui.Click("toolButton_Stop");
			Ui.WaitFor(() => Ui.Cell(0, "status") == "Stop", 3);
			Assert.Equal(SynthesizerState.Ready, State);
			Ui.Close();
		}
	}
}
