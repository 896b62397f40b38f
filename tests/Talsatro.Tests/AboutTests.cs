/*
 * Drives the About window from the main window. It opens About from the menu, moves through its
 * sections, opens and closes the update check, and reaches Activate from a limited feature.
 * Section reads the text of the one selected list item, so it fails when none or several are
 * selected.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Talsatro.Tests {
	public class AboutTests {
		static string Section(frmAbout about) {
			return Ui.On(() => Ui.Get<ListView>(about, "listView1").SelectedItems.Cast<ListViewItem>().Single().Text);
		}

		[Fact]
		public void AboutOpensOnEachSectionAndChecksForUpdate() {
			frmMain main = Ui.Start();
			Ui.Click("menuItem_About");
			frmAbout about = Ui.Get<frmAbout>(main, "frm_About");
			Assert.Equal("About", Section(about));
			Ui.On(() => about.ChangeToSection(1));
			Assert.Equal("Activate", Section(about));
			Ui.On(() => about.ChangeToSection(2));
			Assert.Equal("Support", Section(about));
			Ui.On(() => Ui.Get<Button>(about, "button_CheckUpdate").PerformClick());
			frmDownload download = Ui.Get<frmDownload>(about, "frm_Download");
			Assert.True(Ui.On(() => download.Visible));
			Ui.On(() => Ui.Get<Button>(download, "buttonClose").PerformClick());
			Assert.True(download.wasWindowClosed);
			Ui.On(() => Ui.Get<Button>(about, "buttonClose").PerformClick());
			Assert.True(about.wasWindowClosed);
			Ui.Close();
		}

		[Fact]
		public void ALimitedFeatureOpensTheActivatePage() {
			frmMain main = Ui.Start();
			Ui.AddRow("A row.");
			// A double-click on column 2 of row 0 is expected to open About on Activate while the
			// row stays Ready.
			Ui.On(() => Ui.Call(main, "gridQue_CellDoubleClick", Ui.Grid, new DataGridViewCellEventArgs(2, 0)));
			frmAbout about = Ui.Get<frmAbout>(main, "frm_About");
			Assert.Equal("Activate", Section(about));
			Assert.Equal("Ready", Ui.Cell(0, "status"));
			Ui.Close();
		}
	}
}
