// STAND-IN: NAudio.Lame, which no package registry here serves. Only what the program calls: an
// MP3 file writer stream over Debian's libmp3lame0 (libmp3lame.so.0), called by P/Invoke.
// 16-bit PCM goes in, a playable MP3 file comes out.
using System;
using System.IO;
using System.Runtime.InteropServices;
using NAudio.Wave;

namespace NAudio.Lame {
	/// <summary>
	/// LAME's own preset numbers.
	/// </summary>
	public enum LAMEPreset {
		/// <summary>
		/// Only STANDARD is defined in this stub, while NAudio.Lame's enum also lists LAME's other
		/// presets.
		/// </summary>
		STANDARD = 1001,
	}

	public class LameMP3FileWriter : Stream {
		#region libmp3lame
		const string LAME = "libmp3lame.so.0";
		[DllImport(LAME)] static extern IntPtr lame_init();
		[DllImport(LAME)] static extern int lame_set_in_samplerate(IntPtr gfp, int rate);
		[DllImport(LAME)] static extern int lame_set_num_channels(IntPtr gfp, int channels);
		[DllImport(LAME)] static extern int lame_set_preset(IntPtr gfp, int preset);
		[DllImport(LAME)] static extern int lame_init_params(IntPtr gfp);
		[DllImport(LAME)] static extern int lame_encode_buffer_interleaved(IntPtr gfp, short[] pcm, int samples, byte[] mp3buf, int size);
		[DllImport(LAME)] static extern int lame_encode_buffer(IntPtr gfp, short[] left, short[] right, int samples, byte[] mp3buf, int size);
		[DllImport(LAME)] static extern int lame_encode_flush(IntPtr gfp, byte[] mp3buf, int size);
		[DllImport(LAME)] static extern int lame_close(IntPtr gfp);
		#endregion

		IntPtr _gfp;
		readonly FileStream _file;
		readonly int _nChannels;
		byte[] _mp3 = new byte[8192];

		public LameMP3FileWriter(string outFileName, WaveFormat format, LAMEPreset quality) {
			if (format.Encoding != WaveFormatEncoding.Pcm || format.BitsPerSample != 16) {
				throw new ArgumentException("Only 16-bit PCM can be encoded", "format");
			}
			_nChannels = format.Channels;
			_gfp = lame_init();
			lame_set_in_samplerate(_gfp, format.SampleRate);
			lame_set_num_channels(_gfp, _nChannels);
			lame_set_preset(_gfp, (int)quality);
			if (lame_init_params(_gfp) < 0) {
				lame_close(_gfp);
				throw new ArgumentException("libmp3lame refused the format", "format");
			}
			_file = new FileStream(outFileName, FileMode.Create, FileAccess.Write);
		}

		public override void Write(byte[] buffer, int offset, int count) {
			int nSamples = count / (2 * _nChannels);
			short[] pcm = new short[nSamples * _nChannels];
			Buffer.BlockCopy(buffer, offset, pcm, 0, pcm.Length * 2);
			// LAME's own bound for the output of one call
			int nSize = (int)(1.25 * nSamples) + 7200;
			if (_mp3.Length < nSize) _mp3 = new byte[nSize];
			int nBytes = (_nChannels == 2)
				? lame_encode_buffer_interleaved(_gfp, pcm, nSamples, _mp3, _mp3.Length)
				: lame_encode_buffer(_gfp, pcm, pcm, nSamples, _mp3, _mp3.Length);
			if (nBytes < 0) throw new IOException("libmp3lame failed: " + nBytes);
			_file.Write(_mp3, 0, nBytes);
		}

		protected override void Dispose(bool disposing) {
			if (_gfp != IntPtr.Zero) {
				int nBytes = lame_encode_flush(_gfp, _mp3, _mp3.Length);
				if (nBytes > 0) _file.Write(_mp3, 0, nBytes);
				lame_close(_gfp);
				_gfp = IntPtr.Zero;
				_file.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Stream
		public override bool CanRead { get { return false; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return true; } }
		public override long Length { get { throw new NotSupportedException(); } }
		public override long Position {
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}
		public override void Flush() { _file.Flush(); }
		public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
		public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
		public override void SetLength(long value) { throw new NotSupportedException(); }
		#endregion
	}
}
