/*
 * Starts and closes the main window to check the start-up state and the settings that are written
 * to and read back from disk. StoreSettings and a written Settings.json prepare the stored state
 * before a Start(false). Close is what writes Settings.json and Playlist.Current.json.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Talsatro.Tests {
	public class StartTests {
		[Fact]
		public void MainWindowComesUpLimitedAndWritesItsFilesOnClose() {
			frmMain main = Ui.Start();
			// The title ends with "Limited" while the application runs without a validated key.
			Assert.EndsWith("Limited", Ui.On(() => main.Text));
			Assert.True(Ui.On(() => main.IsLimited));
			Ui.Close();
			string dir = JsonUtil.AppSettings_GetDirPath();
			Assert.True(File.Exists(Path.Combine(dir, "Settings.json")));
			Assert.True(File.Exists(Path.Combine(dir, "Playlist.Current.json")));
		}

		[Fact]
		public void ASettingsFileThatReadsAsNullStartsWithTheDefaults() {
			Ui.Start();
			Ui.Close();
			string path = Path.Combine(JsonUtil.AppSettings_GetDirPath(), "Settings.json");
			// The text "null" is valid JSON that reads as a null object rather than failing to
			// parse.
			File.WriteAllText(path, "null");
			frmMain main = Ui.Start(false);
			// Being on top shows that the default settings were used.
			Assert.True(Ui.On(() => main.TopMost));
			Ui.Close();
			// Closing writes a real settings object back in place of the null one.
			Assert.NotNull(JsonUtil.ReadToObject(File.ReadAllText(path), typeof(JsonAppSettings)));
		}

		[Fact]
		public void ContinuousPlaySwitchesOffWhenTheStoredPlaylistLacksItsEntry() {
			// Removing the "Continuous Play" entry from the stored Playlist section makes the next
			// start run without it.
			Ui.StoreSettings(s => s.Options_GetSection("Playlist").Properties.RemoveAll(p => p.Name == "Continuous Play"));
			Ui.Start(false);
			Ui.Click("toolButton_Continuous");
			// Even after the toggle is clicked, continuous play stays off while the entry is
			// missing.
			Assert.False(frmMain.settings.Playlist_IsContinuousPlay);
			Ui.Close();
		}

		[Fact]
		public void LayoutMenuSwitchesTheSplitOrientation() {
			frmMain main = Ui.Start();
			SplitContainer split = Ui.Get<SplitContainer>(main, "splitter1");
			Ui.Click("menuItem_Layout_Horizontal");
			Assert.Equal(Orientation.Horizontal, Ui.On(() => split.Orientation));
			// The chosen orientation is stored in the settings as well as applied to the splitter.
			Assert.Equal(Orientation.Horizontal, frmMain.settings.General_MainWindow_SplitPanelOrient);
			Ui.Click("menuItem_Layout_Vertical");
			Assert.Equal(Orientation.Vertical, Ui.On(() => split.Orientation));
			Ui.Close();
		}
	}
}
