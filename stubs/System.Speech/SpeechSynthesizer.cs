// STAND-IN: System.Speech.Synthesis for Mono, over Debian's espeak-ng.
// Windows gives the program System.Speech; Mono has none. This assembly keeps only the members the
// program calls. espeak-ng renders each prompt to WAV (--stdout); the voices are those of
// `espeak-ng --voices`. This machine has no sound device, so output to the "default audio device"
// plays to none: the SpeakProgress events are paced over the audio's real duration instead (Pause
// holds the clock), so highlighting, pause, stop and continuous play behave as when heard.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.Speech.Synthesis {
	public enum SynthesizerState {
		Ready,
		Speaking,
		Paused,
	}

	/// <summary>
	/// One queued text or SSML document.
	/// </summary>
	public class Prompt {
		internal readonly string sText;
		internal readonly bool bSsml;
		internal bool bCancelled;
		internal Prompt(string text, bool ssml) {
			sText = text ?? "";
			bSsml = ssml;
		}
	}

	public class VoiceInfo {
		/// <summary>espeak-ng's voice name; SSML voice elements take it as it is.</summary>
		public string Name { get; internal set; }
		/// <summary>espeak-ng's language name, passed with -v.</summary>
		internal string sLanguage;
	}

	public class InstalledVoice {
		public VoiceInfo VoiceInfo { get; internal set; }
	}

	public abstract class PromptEventArgs : AsyncCompletedEventArgs {
		internal PromptEventArgs(Prompt prompt, bool cancelled) : base(null, cancelled, prompt) {
			Prompt = prompt;
		}
		public Prompt Prompt { get; private set; }
	}

	public class SpeakStartedEventArgs : PromptEventArgs {
		internal SpeakStartedEventArgs(Prompt prompt) : base(prompt, false) { }
	}

	public class SpeakCompletedEventArgs : PromptEventArgs {
		internal SpeakCompletedEventArgs(Prompt prompt, bool cancelled) : base(prompt, cancelled) { }
	}

	public class SpeakProgressEventArgs : PromptEventArgs {
		internal SpeakProgressEventArgs(Prompt prompt, int position, int count) : base(prompt, false) {
			CharacterPosition = position;
			CharacterCount = count;
		}
		public int CharacterPosition { get; private set; }
		public int CharacterCount { get; private set; }
	}

	public class SpeechSynthesizer {
		#region Fields
		// Words outside the tags: a tag match is skipped, a word match is reported.
		static readonly Regex _rxWords = new Regex(@"<[^>]*>|[^\s<]+");
		readonly object _oLock = new object();
		readonly SynchronizationContext _context;
		readonly Queue<Prompt> _queue = new Queue<Prompt>();
		readonly Stopwatch _clock = new Stopwatch();
		Thread _worker;
		Process _espeak;
		SynthesizerState _state = SynthesizerState.Ready;
		List<InstalledVoice> _voices;
		VoiceInfo _voice;
		int _nVolume = 100;
		int _nRate = 0;
		// null: the default audio device
		Stream _output;
		bool _bOwnsOutput;
		long _nHeaderPosition = -1;
		long _nDataBytes;
		#endregion

		public SpeechSynthesizer() {
			// Events are raised where the synthesizer was made (the UI thread), never on the worker.
			_context = SynchronizationContext.Current ?? new SynchronizationContext();
		}

		public event EventHandler<SpeakStartedEventArgs> SpeakStarted;
		public event EventHandler<SpeakProgressEventArgs> SpeakProgress;
		public event EventHandler<SpeakCompletedEventArgs> SpeakCompleted;

		#region Properties
		public SynthesizerState State {
			get { lock (_oLock) { return _state; } }
		}

		public int Volume {
			get { return _nVolume; }
			set {
				if (value < 0 || value > 100) throw new ArgumentOutOfRangeException("value");
				_nVolume = value;
			}
		}

		public int Rate {
			get { return _nRate; }
			set {
				if (value < -10 || value > 10) throw new ArgumentOutOfRangeException("value");
				_nRate = value;
			}
		}
		#endregion

		#region Voices
		public ReadOnlyCollection<InstalledVoice> GetInstalledVoices() {
			if (_voices == null) {
				_voices = new List<InstalledVoice>();
				ProcessStartInfo psi = new ProcessStartInfo("espeak-ng", "--voices");
				psi.UseShellExecute = false;
				psi.RedirectStandardOutput = true;
				using (Process p = Process.Start(psi)) {
					string sLine = p.StandardOutput.ReadLine(); // header
					while ((sLine = p.StandardOutput.ReadLine()) != null) {
						// Pty Language Age/Gender VoiceName File Other-Languages
						string[] arr = sLine.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
						if (arr.Length < 4) continue;
						VoiceInfo info = new VoiceInfo();
						info.Name = arr[3];
						info.sLanguage = arr[1];
						_voices.Add(new InstalledVoice { VoiceInfo = info });
					}
					p.WaitForExit();
				}
			}
			return _voices.AsReadOnly();
		}

		public void SelectVoice(string name) {
			foreach (InstalledVoice voice in GetInstalledVoices()) {
				if (voice.VoiceInfo.Name == name) {
					_voice = voice.VoiceInfo;
					return;
				}
			}
			throw new ArgumentException("No installed voice is named " + name, "name");
		}
		#endregion

		#region Output
		public void SetOutputToWaveStream(Stream audioDestination) {
			SetOutput(audioDestination, false);
		}

		public void SetOutputToWaveFile(string path) {
			SetOutput(new FileStream(path, FileMode.Create, FileAccess.ReadWrite), true);
		}

		public void SetOutputToDefaultAudioDevice() {
			SetOutput(null, false);
		}

		void SetOutput(Stream output, bool ownsOutput) {
			lock (_oLock) {
				// A file is complete once output moves elsewhere.
				if (_bOwnsOutput) _output.Dispose();
				_output = output;
				_bOwnsOutput = ownsOutput;
				_nHeaderPosition = -1;
				_nDataBytes = 0;
			}
		}

		/// <summary>
		/// Appends one prompt's samples after a single RIFF header, whose sizes are right after
		/// every prompt. Called under the lock.
		/// </summary>
		void AppendSamples(byte[] data, int offset, int count, short channels, int sampleRate) {
			if (_nHeaderPosition < 0) {
				_nHeaderPosition = _output.Position;
				_output.Write(new byte[44], 0, 44);
			}
			_output.Seek(_nHeaderPosition + 44 + _nDataBytes, SeekOrigin.Begin);
			_output.Write(data, offset, count);
			_nDataBytes += count;
			long nEnd = _output.Position;
			BinaryWriter w = new BinaryWriter(_output);
			_output.Seek(_nHeaderPosition, SeekOrigin.Begin);
			w.Write(Encoding.ASCII.GetBytes("RIFF"));
			w.Write((int)(36 + _nDataBytes));
			w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
			w.Write(16);
			w.Write((short)1);
			w.Write(channels);
			w.Write(sampleRate);
			w.Write(sampleRate * channels * 2);
			w.Write((short)(channels * 2));
			w.Write((short)16);
			w.Write(Encoding.ASCII.GetBytes("data"));
			w.Write((int)_nDataBytes);
			w.Flush();
			_output.Seek(nEnd, SeekOrigin.Begin);
			_output.Flush();
		}
		#endregion

		#region Speaking
		public Prompt SpeakAsync(string textToSpeak) {
			return Enqueue(new Prompt(textToSpeak, false));
		}

		public Prompt SpeakSsmlAsync(string textToSpeak) {
			return Enqueue(new Prompt(textToSpeak, true));
		}

		Prompt Enqueue(Prompt prompt) {
			lock (_oLock) {
				// A prompt given while another speaks waits its turn.
				_queue.Enqueue(prompt);
				if (_state == SynthesizerState.Ready) _state = SynthesizerState.Speaking;
				if (_worker == null) {
					_worker = new Thread(Worker_Run);
					_worker.IsBackground = true;
					_worker.Start();
				}
			}
			return prompt;
		}

		/// <summary>
		/// Ends the prompt being spoken and every queued one; each gets a cancelled SpeakCompleted.
		/// </summary>
		public void SpeakAsyncCancelAll() {
			lock (_oLock) {
				foreach (Prompt prompt in _queue) prompt.bCancelled = true;
				if (_espeak != null) {
					try { _espeak.Kill(); } catch (InvalidOperationException) { }
				}
				Monitor.PulseAll(_oLock);
			}
		}

		public void Pause() {
			lock (_oLock) {
				if (_state != SynthesizerState.Speaking) return;
				_state = SynthesizerState.Paused;
				_clock.Stop();
			}
		}

		public void Resume() {
			lock (_oLock) {
				if (_state != SynthesizerState.Paused) return;
				_state = SynthesizerState.Speaking;
				_clock.Start();
				Monitor.PulseAll(_oLock);
			}
		}

		void Worker_Run() {
			while (true) {
				Prompt prompt;
				lock (_oLock) {
					if (_queue.Count == 0) {
						_worker = null;
						return;
					}
					prompt = _queue.Peek();
				}
				Post(delegate { if (SpeakStarted != null) SpeakStarted(this, new SpeakStartedEventArgs(prompt)); });
				bool bCancelled = !Speak(prompt);
				lock (_oLock) {
					_queue.Dequeue();
					if (_queue.Count == 0) _state = SynthesizerState.Ready;
				}
				Post(delegate { if (SpeakCompleted != null) SpeakCompleted(this, new SpeakCompletedEventArgs(prompt, bCancelled)); });
			}
		}

		/// <summary>
		/// Renders one prompt and reports its words; false when it was cancelled.
		/// </summary>
		bool Speak(Prompt prompt) {
			byte[] wav = Render(prompt);
			if (wav == null) return false;
			// espeak-ng streams its WAV, so the header's sizes are not filled in: the samples are
			// all that follows the data chunk's header. For an empty text it writes nothing at
			// all: no samples, in its own format (mono, 22050 Hz).
			bool bHeader = (wav.Length >= 44);
			int nChannels = bHeader ? BitConverter.ToInt16(wav, 22) : 1;
			int nSampleRate = bHeader ? BitConverter.ToInt32(wav, 24) : 22050;
			int nData = 12;
			while (nData + 8 <= wav.Length && Encoding.ASCII.GetString(wav, nData, 4) != "data") {
				nData += 8 + BitConverter.ToInt32(wav, nData + 4);
			}
			nData = Math.Min(nData + 8, wav.Length);
			int nSamplesBytes = wav.Length - nData;
			double dDuration = nSamplesBytes / (2.0 * nChannels * nSampleRate);

			List<Match> words = new List<Match>();
			foreach (Match m in _rxWords.Matches(prompt.sText)) {
				if (!m.Value.StartsWith("<")) words.Add(m);
			}

			bool bDevice;
			lock (_oLock) {
				if (prompt.bCancelled) return false;
				bDevice = (_output == null);
				if (!bDevice) AppendSamples(wav, nData, nSamplesBytes, (short)nChannels, nSampleRate);
				_clock.Reset();
				if (_state == SynthesizerState.Speaking) _clock.Start();
			}
			int nLength = Math.Max(1, prompt.sText.Length);
			foreach (Match m in words) {
				if (bDevice && !WaitUntil(dDuration * m.Index / nLength, prompt)) return false;
				Match word = m;
				Post(delegate { if (SpeakProgress != null) SpeakProgress(this, new SpeakProgressEventArgs(prompt, word.Index, word.Length)); });
			}
			return !bDevice || WaitUntil(dDuration, prompt);
		}

		/// <summary>
		/// Waits until the prompt's clock, held while paused, reaches the given second.
		/// </summary>
		bool WaitUntil(double dSeconds, Prompt prompt) {
			lock (_oLock) {
				while (!prompt.bCancelled && _clock.Elapsed.TotalSeconds < dSeconds) {
					Monitor.Wait(_oLock, 20);
				}
				return !prompt.bCancelled;
			}
		}

		/// <summary>
		/// espeak-ng's WAV for the prompt (empty when it renders nothing), or null when it was
		/// cancelled meanwhile.
		/// </summary>
		byte[] Render(Prompt prompt) {
			StringBuilder args = new StringBuilder("--stdout --stdin");
			if (prompt.bSsml) args.Append(" -m");
			if (_voice != null) args.Append(" -v ").Append(_voice.sLanguage);
			args.Append(" -a ").Append(_nVolume);
			// Rate 10 speaks three times as fast as rate 0, rate -10 a third as fast.
			args.Append(" -s ").Append((int)(175 * Math.Pow(3, _nRate / 10.0)));
			ProcessStartInfo psi = new ProcessStartInfo("espeak-ng", args.ToString());
			psi.UseShellExecute = false;
			psi.RedirectStandardInput = true;
			psi.RedirectStandardOutput = true;
			Process p;
			lock (_oLock) {
				if (prompt.bCancelled) return null;
				p = _espeak = Process.Start(psi);
			}
			byte[] text = Encoding.UTF8.GetBytes(prompt.sText);
			ThreadPool.QueueUserWorkItem(delegate {
				try {
					p.StandardInput.BaseStream.Write(text, 0, text.Length);
					p.StandardInput.Close();
				} catch (IOException) { }
			});
			MemoryStream ms = new MemoryStream();
			p.StandardOutput.BaseStream.CopyTo(ms);
			p.WaitForExit();
			lock (_oLock) {
				_espeak = null;
				p.Dispose();
				if (prompt.bCancelled) return null;
			}
			return ms.ToArray();
		}

		void Post(SendOrPostCallback callback) {
			_context.Post(callback, null);
		}
		#endregion
	}
}
