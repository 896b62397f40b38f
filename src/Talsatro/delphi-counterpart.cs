using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using System.Threading;
using NAudio.Wave;
using NAudio.Lame;
using System.Speech.Synthesis;

namespace Talsatro
{
    /// <summary>
    /// Section [Clipboard]
    /// </summary>
    public enum SectClipboard
    {
        Monitor,
        Enable_Monitoring,
        Disable_Monitoring,
        Split_Paragraphs,
        Split_Newline_Uppercase,
    }

    /// <summary>
    /// Section [General]
    /// </summary>
    public enum SectGeneral
    {
        /// <summary>
        /// Members without an explicit value count on from the previous one, so inserting or
        /// reordering entries renumbers every later member.
        /// </summary>
        Split_Panel_Orient = 0,
        Always_On_Top,
        Restore_Window,
        Minimize_Window,
        Usage_Log_File,
        Usage_Log_Days,
        Error_Log_File,
        Error_Log_Days,
        Usage_Log_Active,
        Error_Log_Active,
    }

    /// <summary>
    /// Section [License]
    /// </summary>
    public enum SectLicense
    {
        License_Key = 0,
        Activation_ID,
        Expire_Date,
    }

    /// <summary>
    /// Section [Names]
    /// </summary>
    public enum SectNames
    {
        /// <summary>
        /// Member names match the bracketed section headings above, such as Text_to_Speech.
        /// </summary>
        General = 0,
        Clipboard,
        Playlist,
        Text_Area,
        Text_to_Speech,
        License,
    }

    /// <summary>
    /// Section [Playlist]
    /// </summary>
    public enum SectPlaylist
    {
        Continuous_Play = 0,
        Play,
        Stop,
    }

    /// <summary>
    /// Section [Text_Area]
    /// </summary>
    public enum SectTextArea
    {
        Highlight_Text = 0,
        Font_Name,
        Font_Size,
    }

    /// <summary>
    /// Section [Text_to_Speech]
    /// </summary>
    public enum SectTextToSpeech
    {
        Voice_Name = 0,
        Voice_Volume,
        Voice_Rate,
    }

	/// <summary>
	/// The synthesizer frmMain speaks through, and whether a row was jumped to while another played.
	/// </summary>
	public class TalkingState {
		public SpeechSynthesizer Synth = new SpeechSynthesizer();
		public bool PlayingJumped = false;
	}

	/// <summary>
	/// Attach Listen to SpeakCompleted, then await Successfully until that event came.
	/// </summary>
	public class AsyncEventListener {
		readonly TaskCompletionSource<bool> _tcsCompleted = new TaskCompletionSource<bool>();
		public void Listen(object sender, SpeakCompletedEventArgs e) {
			_tcsCompleted.TrySetResult(!e.Cancelled);
		}
		public Task Successfully {
			get { return _tcsCompleted.Task; }
		}
	}

	public static class Extensions {
		#region Words
		static readonly Regex _rxWord = new Regex(@"\S+");
		/// <summary>
		/// Words are runs of characters between white space.
		/// </summary>
		public static int WordCount(this string sText) {
			return _rxWord.Matches(sText).Count;
		}
		/// <summary>
		/// How many words start at or before the position, so the last character's index is the
		/// word count.
		/// </summary>
		public static int WordIndex(this string sText, int nCharacterPosition) {
			int nIndex = 0;
			for (Match m = _rxWord.Match(sText); m.Success && m.Index <= nCharacterPosition; m = m.NextMatch()) {
				nIndex++;
			}
			return nIndex;
		}
		#endregion

		#region Wave stream
		public static void ConvertWaveStreamToWavFile(this MemoryStream msWave, string sFilepath) {
			msWave.Position = 0;
			using (WaveFileReader reader = new WaveFileReader(msWave)) {
				WaveFileWriter.CreateWaveFile(sFilepath, reader);
			}
		}
		public static void ConvertWaveStreamToMp3File(this MemoryStream msWave, string sFilepath) {
			msWave.Position = 0;
			using (WaveFileReader reader = new WaveFileReader(msWave))
			using (LameMP3FileWriter writer = new LameMP3FileWriter(sFilepath, reader.WaveFormat, LAMEPreset.STANDARD)) {
				reader.CopyTo(writer);
			}
		}
		#endregion

		/// <summary>
		/// Index of the first row whose "status" cell holds the text, or -1.
		/// </summary>
		public static int GetRowIndexForStatus(this DataGridView dgv, string sStatus) {
			for (int nRow = 0; nRow < dgv.Rows.Count; nRow++) {
				if ((dgv.Rows[nRow].Cells["status"].Value as string) == sStatus) {
					return nRow;
				}
			}
			return -1;
		}
	}
}


namespace Utilities
{
/// <summary>
    /// Flags representing modifier keys (such as Ctrl, Alt and Windows keys) that can be used in combination with
    /// another key to define a hotkey
    /// </summary>
    [Flags]
    public enum ModifierKeys : uint
    {
        /// <summary>
        /// Each flag is a distinct power of two so modifiers combine with bitwise OR; Control |
        /// Shift is 6, and None (0) means no modifier.
        /// </summary>
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Win = 8,
    }
}
