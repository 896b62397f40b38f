/*
 * Exercises the playlist grid: saving on close and loading on start, importing JSON files and the
 * Recent list, moving rows, removing a row while it is spoken, sorting by the Title header and
 * editing text. Column reads one column of every row through Convert.ToString, so booleans compare
 * as "True" or "False", numbers as digits, and null as an empty string. WritePlaylist joins
 * strings by hand, so its texts must hold no quote or backslash.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Talsatro.Tests {
	public class PlaylistTests {
		static string[] Column(string column) {
			return Ui.On(() => Ui.Grid.Rows.Cast<DataGridViewRow>().Select(r => System.Convert.ToString(r.Cells[column].Value)).ToArray());
		}

		/// <summary>A playlist file as a user may write it by hand.</summary>
		static string WritePlaylist(string name, params string[] texts) {
			// Each entry's Order is its index, so three texts give 0, 1 and 2. Imported rows are
			// expected to be renumbered after the existing ones.
			string entries = string.Join(",", texts.Select((t, i) =>
				"{\"Speak\":true,\"Title\":\"" + t + "\",\"Text\":\"" + t + "\",\"Date\":\"01:00:00 01/01/2026\",\"Markup\":false,\"Status\":\"Ready\",\"Select\":false,\"Order\":" + i + "}"));
			// CreateDirectory returns the lists folder whether or not it already existed.
			string path = Path.Combine(Directory.CreateDirectory(Path.Combine(Ui.DataDir, "lists")).FullName, name);
			File.WriteAllText(path, "{\"Version\":\"1.0\",\"Title_SortDir\":\"None\",\"Entries\":[" + entries + "]}");
			return path;
		}

		static void Import(string path) {
			Ui.Post(() => Ui.Get<ToolStripItem>(Ui.Main, "contextMenuItem_Import").PerformClick());
			Ui.AnswerFileDialog("Open", path);
		}

		[Fact]
		public void RowsWrittenOnCloseComeBackOnTheNextStart() {
			frmMain main = Ui.Start();
			Ui.AddRow("Alpha");
			Ui.AddRow("Beta");
			Ui.AddRow("Gamma");
			Ui.Select(1);
			// Markup is turned on for row 1, whose text is then expected to start as XML. The
			// click on column 0 of row 2 is expected to clear its speak value, as the True, True,
			// False check shows.
			Ui.Click("toolButton_Markup");
			Ui.On(() => Ui.Call(main, "gridQue_CellClick", Ui.Grid, new DataGridViewCellEventArgs(0, 2)));
			// Row 2 is selected last, so the next start must restore that selection.
			Ui.Select(2);
			string[] texts = Column("text");
			Ui.Close();

			Ui.Start(false);
			Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, Column("title"));
			Assert.Equal(texts, Column("text"));
			Assert.StartsWith("<?xml", texts[1]);
			Assert.Equal(new[] { "True", "True", "False" }, Column("speak"));
			Assert.Equal(new[] { "False", "True", "False" }, Column("markup"));
			Assert.Equal(new[] { "0", "1", "2" }, Column("order"));
			Assert.Equal(2, Ui.On(() => Ui.Grid.SelectedRows.Cast<DataGridViewRow>().Single().Index));
			Ui.Close();
		}

		[Fact]
		public void ImportAppendsRowsAndKeepsTheFiveLatestFilesInRecent() {
			Ui.Start();
			Ui.AddRow("Mine one");
			Ui.AddRow("Mine two");
			string first = WritePlaylist("first.json", "One", "Two", "Three");
			Import(first);
			Ui.WaitFor(() => Ui.Grid.Rows.Count == 5);
			Assert.Equal(new[] { "Mine one", "Mine two", "One", "Two", "Three" }, Column("text"));
			Assert.Equal(new[] { "0", "1", "2", "3", "4" }, Column("order"));
			Assert.Equal(first, frmMain.settings.Recently_Used.Entries[0]);

			// Five more files, list2 to list6, are each imported and awaited until they head
			// Recent. With first.json that makes six, so Recent keeps the five newest, newest
			// first.
			string[] more = Enumerable.Range(2, 5).Select(i => WritePlaylist("list" + i + ".json", "Row" + i)).ToArray();
			foreach (string path in more) {
				Import(path);
				Ui.WaitFor(() => frmMain.settings.Recently_Used.Entries[0] == path);
			}
			Assert.Equal(more.Reverse(), frmMain.settings.Recently_Used.Entries);
			ToolStripMenuItem recent = Ui.Get<ToolStripMenuItem>(Ui.Main, "contextMenuItem_Recent");
			Assert.Equal(5, Ui.On(() => recent.DropDownItems.Count));

			// A Recent entry whose file is gone is dropped, and nothing is imported.
			File.Delete(more[4]);
			int rows = Ui.On(() => Ui.Grid.Rows.Count);
			// Item 0 is the newest entry, more[4], whose file was just deleted.
			Ui.On(() => recent.DropDownItems[0].PerformClick());
			Assert.DoesNotContain(more[4], frmMain.settings.Recently_Used.Entries);
			Assert.Equal(4, Ui.On(() => recent.DropDownItems.Count));
			Assert.Equal(rows, Ui.On(() => Ui.Grid.Rows.Count));
			Ui.Close();
		}

		[Fact]
		public void MovingARowDownAndUpSwapsTheOrderValues() {
			Ui.Start();
			Ui.AddRow("A");
			Ui.AddRow("B");
			Ui.AddRow("C");
			Ui.Select(0);
			Ui.Click("toolButton_MoveDown");
			Assert.Equal(new[] { "B", "A", "C" }, Column("title"));
			// The rows swap, but Order still reads 0, 1, 2 from the top, so order values follow
			// positions.
			Assert.Equal(new[] { "0", "1", "2" }, Column("order"));
			Assert.Equal(1, Ui.On(() => Ui.Grid.SelectedRows.Cast<DataGridViewRow>().Single().Index));
			Ui.Select(2);
			Ui.Click("toolButton_MoveUp");
			Assert.Equal(new[] { "B", "C", "A" }, Column("title"));
			Assert.Equal(new[] { "0", "1", "2" }, Column("order"));
			Ui.Close();
		}

		[Fact]
		public void MoveUpAnswersAClickAtItsPlaceAndSpeedSitsBesideVolume() {
			frmMain main = Ui.Start();
			Ui.AddRow("A");
			Ui.AddRow("B");
			Ui.Select(1);
			ToolStrip strip = Ui.Get<ToolStrip>(main, "toolStrip7");
			// Move Up stands after Add, Remove, the separator and Move Down.
			System.Drawing.Point moveUp = Ui.On(() => strip.PointToScreen(new System.Drawing.Point(
				Ui.Get<ToolStripItem>(main, "toolStripSeparator2").Bounds.Right + Ui.Get<ToolStripItem>(main, "toolButton_MoveDown").Width + 11, strip.Height / 2)));
			Ui.ClickAt(moveUp);
			Ui.WaitFor(() => Ui.Cell(0, "title") == "B", 10);
			Assert.Equal(new[] { "B", "A" }, Column("title"));

			ToolStrip volume = Ui.Get<ToolStrip>(main, "toolStrip4");
			ToolStrip speed = Ui.Get<ToolStrip>(main, "toolStrip5");
			System.Drawing.Point volumeAt = Ui.On(() => volume.PointToScreen(System.Drawing.Point.Empty));
			System.Drawing.Point speedAt = Ui.On(() => speed.PointToScreen(System.Drawing.Point.Empty));
			// Speed must share Volume's top and begin at or after Volume's right edge.
			Assert.Equal(volumeAt.Y, speedAt.Y);
			Assert.True(speedAt.X >= volumeAt.X + Ui.On(() => volume.Width), "Speed overlaps Volume");
			Ui.Close();
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void RemovingThePlayingRowWaitsUntilItsSpeechEnds(bool continuous) {
			Ui.Start();
			if (!continuous) Ui.Click("toolButton_Continuous");
			Ui.AddRow("This row is being read aloud while it is removed from the playlist.");
			Ui.AddRow("Next row.");
			Ui.Select(0);
			Ui.Click("toolButton_Play");
			// Both asserts run in the same lambda as the click. The playing row stays, marked
			// Remove, until its speech ends.
			Ui.On(() => {
				Ui.Get<ToolStripItem>(Ui.Main, "toolButton_RemoveEntry").PerformClick();
				Assert.Equal(2, Ui.Grid.Rows.Count);
				Assert.Equal("Remove", Ui.Cell(0, "action"));
			});
			Ui.WaitFor(() => Ui.Grid.Rows.Count == 1);
			Assert.Equal("Next row.", Ui.Cell(0, "text"));
			// Continuous play goes on to the next row; without it nothing more is spoken.
			Assert.Equal(continuous ? "Play" : "Ready", Ui.Cell(0, "status"));
			Ui.Close();
		}
		[Fact]
		public void TitleHeaderSortsByTitleAndThenBackToPlaylistOrder() {
			Ui.Start();
			Ui.AddRow("Charlie");
			Ui.AddRow("Alpha");
			Ui.AddRow("Bravo");
			// Row -1 gives the header cell of column 2, and the click lands 5 pixels inside it.
			System.Drawing.Point header = Ui.On(() => Ui.Grid.PointToScreen(Ui.Grid.GetCellDisplayRectangle(2, -1, true).Location));
			header.Offset(5, 5);
			Ui.ClickAt(header);
			Ui.WaitFor(() => Column("title")[0] == "Alpha");
			Assert.Equal(new[] { "Alpha", "Bravo", "Charlie" }, Column("title"));
			// The pause keeps two header clicks from being read as one double-click.
			System.Threading.Thread.Sleep(600);
			Ui.ClickAt(header);
			Ui.WaitFor(() => Column("title")[0] == "Charlie");
			Assert.Equal(new[] { "Charlie", "Bravo", "Alpha" }, Column("title"));
			System.Threading.Thread.Sleep(600);
			// The next click that sorts ascending again goes back to playlist order.
			Ui.ClickAt(header);
			Ui.WaitFor(() => Column("title")[1] == "Alpha");
			// Playlist order is the order the rows were added: Charlie, Alpha, Bravo.
			Assert.Equal(new[] { "Charlie", "Alpha", "Bravo" }, Column("title"));
			Ui.Close();
		}
		[Fact]
		public void TypingInTheTextAreaAndUpdateChangeTheSelectedRow() {
			frmMain main = Ui.Start();
			Ui.AddRow("Old text");
			Ui.Select(0);
			RichTextBox text = Ui.Get<RichTextBox>(main, "richText");
			System.Drawing.Point end = Ui.On(() => text.PointToScreen(new System.Drawing.Point(text.Width - 10, text.Height - 10)));
			Ui.ClickAt(end);
			// ctrl+End moves the caret to the end first, so the typed words are appended. Update
			// is clicked only once it is enabled and the box holds the new text.
			Ui.Xdotool("key ctrl+End type --delay 20 \" and more\"");
			Ui.WaitFor(() => Ui.Get<ToolStripButton>(main, "toolButton_UpdateEntry").Enabled && text.Text == "Old text and more");
			Ui.Click("toolButton_UpdateEntry");
			Assert.Equal("Old text and more", Ui.Cell(0, "text"));
			Ui.Close();
		}
	}
}
