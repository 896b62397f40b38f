using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talsatro.Tests {
	/// <summary>
	/// Runs the program on one UI thread, as Program.Main does, with its own data folder, and lets
	/// a test act on its windows there.
	/// </summary>
	static class Ui {
		public static readonly string DataDir = Path.Combine(Path.GetTempPath(), "talsatro-tests-" + Process.GetCurrentProcess().Id);
		static readonly BlockingCollection<Action> _jobs = new BlockingCollection<Action>();
		static readonly List<Exception> _errors = new List<Exception>();
		static ManualResetEventSlim _exited = new ManualResetEventSlim(true);
		const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		static Ui() {
			// No test touches the user's settings: the program keeps them under XDG_DATA_HOME.
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataDir);
			// A window manager, as on a desktop: Mono minimizes a window only through one.
			ProcessStartInfo wm = new ProcessStartInfo("openbox");
			wm.UseShellExecute = false;
			wm.RedirectStandardOutput = wm.RedirectStandardError = true;
			Process.Start(wm);
			// Openbox can quit when the program's first windows come while it is still starting.
			Thread.Sleep(1000);
			Thread thread = new Thread(delegate () {
				Application.ThreadException += delegate (object sender, ThreadExceptionEventArgs e) {
					lock (_errors) _errors.Add(e.Exception);
				};
				foreach (Action job in _jobs.GetConsumingEnumerable()) {
					try {
						job();
					} catch (Exception ex) {
						lock (_errors) _errors.Add(ex);
					}
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>The main window of the program now running.</summary>
		public static frmMain Main;

		/// <summary>
		/// Starts the program as Program.Main does, as a new process would (fresh: with no stored
		/// data), and returns once its main window has loaded.
		/// </summary>
		public static frmMain Start(bool fresh = true) {
			// A test that failed left its window open.
			if (!_exited.IsSet) Post(() => Main.Close());
			Assert.True(_exited.Wait(30000), "the previous run did not end");
			_exited = new ManualResetEventSlim(false);
			ManualResetEventSlim exited = _exited;
			ManualResetEventSlim loaded = new ManualResetEventSlim(false);
			_jobs.Add(delegate () {
				if (fresh && Directory.Exists(DataDir)) Directory.Delete(DataDir, true);
				// What a new process starts with
				// (KeyboardHook.Dispose fails under Mono, which cannot destroy a bare NativeWindow.)
				foreach (string hotkey in Get<Dictionary<string, int>>(frmMain.hook, "HotkeyList").Keys.ToList()) {
					frmMain.hook.UnRegisterHotKey(hotkey);
				}
				frmMain.hook = new Utilities.KeyboardHook();
				frmMain.settings = new JsonAppSettings();
				Globals.settings = new JsonAppSettings();
				frmMain.frm_Main = null;
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Interval = 50;
				timer.Tick += delegate {
					if (frmMain.frm_Main == null || !Get<bool>(frmMain.frm_Main, "_loaded")) return;
					timer.Dispose();
					Main = frmMain.frm_Main;
					loaded.Set();
				};
				timer.Start();
				try {
					typeof(frmMain).Assembly.GetType("Talsatro.Program").GetMethod("Main", ANY).Invoke(null, null);
				} finally {
					exited.Set();
				}
			});
			if (!loaded.Wait(60000)) {
				lock (_errors) throw new TimeoutException("the main window did not load: " + string.Join("\n", _errors));
			}
			return Main;
		}

		/// <summary>Closes the main window and fails on any error the run raised.</summary>
		public static void Close() {
			if (!_exited.IsSet) Post(() => Main.Close());
			Assert.True(_exited.Wait(30000), "the main window did not close");
			Exception[] errors;
			lock (_errors) {
				errors = _errors.ToArray();
				_errors.Clear();
			}
			Assert.Empty(errors.Select(e => e.ToString()));
		}

		/// <summary>Runs the program once, then changes the settings it stored.</summary>
		public static void StoreSettings(Action<JsonAppSettings> edit) {
			Start();
			Close();
			string path = Path.Combine(JsonUtil.AppSettings_GetDirPath(), "Settings.json");
			JsonAppSettings stored = (JsonAppSettings)JsonUtil.ReadToObject(File.ReadAllText(path, Encoding.UTF8), typeof(JsonAppSettings));
			edit(stored);
			File.WriteAllText(path, JsonUtil.WriteFromObject(stored, typeof(JsonAppSettings)), Encoding.UTF8);
		}

		#region Acting on the UI thread
		public static T On<T>(Func<T> f) {
			return (T)Main.Invoke(f);
		}
		public static void On(Action a) {
			Main.Invoke(a);
		}
		/// <summary>For what opens a modal window: does not wait.</summary>
		public static void Post(Action a) {
			Main.BeginInvoke(a);
		}
		public static void WaitFor(Func<bool> condition, int seconds = 30) {
			Stopwatch sw = Stopwatch.StartNew();
			while (!On(condition)) {
				if (sw.Elapsed.TotalSeconds > seconds) throw new TimeoutException("condition not met in " + seconds + " s");
				Thread.Sleep(50);
			}
		}
		#endregion

		#region Reaching into the windows
		public static T Get<T>(object o, string name) {
			return (T)o.GetType().GetField(name, ANY).GetValue(o);
		}
		public static object Call(object o, string name, params object[] args) {
			return o.GetType().GetMethod(name, ANY).Invoke(o, args);
		}
		public static void Click(string button) {
			On(() => Get<ToolStripItem>(Main, button).PerformClick());
		}
		public static DataGridView Grid {
			get { return Get<DataGridView>(Main, "gridQue"); }
		}
		public static string Cell(int row, string column) {
			return On(() => Convert.ToString(Grid.Rows[row].Cells[column].Value));
		}
		/// <summary>Adds a row as a user does: title and text typed in, then Add.</summary>
		public static void AddRow(string text) {
			On(() => {
				Get<TextBox>(Main, "textTitle").Text = text;
				Get<RichTextBox>(Main, "richText").Text = text;
			});
			Click("toolButton_AddEntry");
		}
		public static void Select(int row) {
			On(() => {
				Grid.ClearSelection();
				Grid.Rows[row].Selected = true;
			});
		}
		#endregion

		#region The user's hands
		/// <summary>Keys and mouse through the X server, as a user's are.</summary>
		public static void Xdotool(string arguments) {
			Process.Start("xdotool", arguments).WaitForExit();
		}
		public static void ClickAt(System.Drawing.Point p) {
			Xdotool("mousemove " + p.X + " " + p.Y + " click 1");
		}
		#endregion

		#region Modal windows
		public static Form WaitForWindow(string title) {
			Form form = null;
			WaitFor(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == title)) != null);
			return form;
		}
		static IEnumerable<Control> All(Control c) {
			return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
		}
		/// <summary>Answers a file dialog: picks a filter (1-based), types the path and accepts.</summary>
		public static void AnswerFileDialog(string title, string path, int filterIndex = 1) {
			Form dialog = WaitForWindow(title);
			On(() => {
				ComboBox[] combos = All(dialog).OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToArray();
				ComboBox types = combos.First(c => c.Items.Count > 0 && c.Items[0].ToString().Contains("(*."));
				types.SelectedIndex = filterIndex - 1;
				combos.First(c => c != types).Text = path;
				All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save" || b.Text.Replace("&", "") == "Open").PerformClick();
			});
		}
		public static void AnswerMessageBox(string title) {
			Form box = WaitForWindow(title);
			On(() => All(box).OfType<Button>().First().PerformClick());
		}
		#endregion
	}
}
