// STAND-IN: the PopupControl library, which no package registry here serves. Only what the
// settings window uses: a drop-down that hosts a content control. Animation is not done; the
// animation flags are kept and ignored.
using System;
using System.Windows.Forms;

namespace PopupControl {
	[Flags]
	public enum PopupAnimations {
		None = 0,
		TopToBottom = 1,
		BottomToTop = 2,
		Slide = 4,
	}

	/// <summary>
	/// A ToolStripDropDown holding one control; its size follows the drop-down's.
	/// </summary>
	public class Popup : ToolStripDropDown {
		readonly ToolStripControlHost _host;

		public Popup(Control content) {
			Content = content;
			AutoSize = false;
			Padding = Padding.Empty;
			_host = new ToolStripControlHost(content);
			_host.AutoSize = false;
			_host.Margin = Padding.Empty;
			_host.Padding = Padding.Empty;
			Items.Add(_host);
			Size = content.Size;
		}

		public Control Content { get; private set; }
		public PopupAnimations ShowingAnimation { get; set; }
		public PopupAnimations HidingAnimation { get; set; }

		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);
			if (_host != null) _host.Size = Size;
		}

		protected override void OnOpened(EventArgs e) {
			base.OnOpened(e);
			Content.Focus();
		}
	}
}
