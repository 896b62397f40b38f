/*
 * Checks the usage log. It is written to the file stored in settings on start and close, and
 * nothing is written when it is switched off. A file that can't be written doesn't stop the start.
 * A file older than its rotation interval is moved aside, and the Logging menu empties the
 * on-screen list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Talsatro.Tests {
	public class LogTests {
		static string LogPath(string name) {
			return Path.Combine(Ui.DataDir, name);
		}

		[Fact]
		public void StartWritesAppStartedToTheStoredUsageLog() {
			Ui.StoreSettings(s => s.General_UsageLogFilepath = LogPath("mine.log"));
			Ui.Start(false);
			Ui.Close();
			string log = File.ReadAllText(LogPath("mine.log"));
			Assert.Contains("App Started", log);
			Assert.Contains("App Ended", log);
		}

		[Fact]
		public void NothingIsWrittenWithTheUsageLogOff() {
			Ui.StoreSettings(s => {
				s.General_UsageLogFilepath = LogPath("off.log");
				s.General_UsageLogActive = false;
			});
			Ui.Start(false);
			Ui.Close();
			Assert.False(File.Exists(LogPath("off.log")));
		}

		[Fact]
		public void AnUnwritableLogDoesNotStopTheProgram() {
			// These folders don't exist, so the write fails, yet the start line is expected first
			// in the on-screen log.
			Ui.StoreSettings(s => s.General_UsageLogFilepath = Path.Combine(Ui.DataDir, "missing", "dir", "usage.log"));
			frmMain main = Ui.Start(false);
			Assert.Contains("App Started", Ui.On(() => Ui.Get<System.Windows.Forms.ListBox>(main, "listBox_Logging").Items[0].ToString()));
			Ui.Close();
		}

		[Fact]
		public void ALogOlderThanItsDaysIsMovedAsideOnStart() {
			Ui.StoreSettings(s => {
				s.General_UsageLogFilepath = LogPath("old.log");
				// A last rotation four days back is expected to be past the interval. The start
				// then moves the old file to .back and begins a new log.
				s.Usage_Log_Rotated_Last = DateTime.Now.AddDays(-4).ToString();
			});
			File.WriteAllText(LogPath("old.log"), "old line\n");
			Ui.Start(false);
			Ui.Close();
			Assert.Equal("old line\n", File.ReadAllText(LogPath("old.log") + ".back"));
			Assert.DoesNotContain("old line", File.ReadAllText(LogPath("old.log")));
		}

		[Fact]
		public void ClearAllInTheLoggingMenuEmptiesTheLogList() {
			frmMain main = Ui.Start();
			ListBox log = Ui.Get<ListBox>(main, "listBox_Logging");
			Assert.NotEqual(0, Ui.On(() => log.Items.Count));
			Ui.Click("clearAllToolStripMenuItem");
			Assert.Equal(0, Ui.On(() => log.Items.Count));
			// After clearing, the context menu is expected to hold just two items.
			Assert.Equal(2, Ui.On(() => Ui.Get<ContextMenuStrip>(main, "contextMenu_Logging").Items.Count));
			Ui.Close();
		}
	}
}
