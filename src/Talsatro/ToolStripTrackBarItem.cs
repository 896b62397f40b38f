/*
 * Hosts a WinForms TrackBar on a tool strip and passes its range and step properties straight
 * through to the bar. The bar's ValueChanged is raised again as the item's own event, with the
 * item as sender. ToolStripControlHost calls OnSubscribeControlEvents and
 * OnUnsubscribeControlEvents, which hook and unhook that handler, so code that handles the event
 * attaches to the item and not to the hosted control.
 */
using System;
using System.Windows.Forms;

namespace Talsatro {
	/// <summary>
	/// A TrackBar on a tool strip; its range is 0 to 100 unless set.
	/// </summary>
	public class ToolStripTrackBarItem : ToolStripControlHost {
		public event EventHandler ValueChanged;

		public ToolStripTrackBarItem() : base(new TrackBar()) {
			// With AutoSize off, the strip sets the bar's size rather than TrackBar keeping its
			// own fixed height.
			TrackBar.AutoSize = false;
			TrackBar.Maximum = 100;
		}

		public TrackBar TrackBar {
			get { return (TrackBar)Control; }
		}

		#region Properties set by the designer
		public int Minimum {
			get { return TrackBar.Minimum; }
			set { TrackBar.Minimum = value; }
		}
		public int Maximum {
			get { return TrackBar.Maximum; }
			set { TrackBar.Maximum = value; }
		}
		public int LargeChange {
			get { return TrackBar.LargeChange; }
			set { TrackBar.LargeChange = value; }
		}
		public int SmallChange {
			get { return TrackBar.SmallChange; }
			set { TrackBar.SmallChange = value; }
		}
		public int TickFrequency {
			get { return TrackBar.TickFrequency; }
			set { TrackBar.TickFrequency = value; }
		}
		#endregion

		protected override void OnSubscribeControlEvents(Control control) {
			base.OnSubscribeControlEvents(control);
			((TrackBar)control).ValueChanged += TrackBar_ValueChanged;
		}

		protected override void OnUnsubscribeControlEvents(Control control) {
			base.OnUnsubscribeControlEvents(control);
			((TrackBar)control).ValueChanged -= TrackBar_ValueChanged;
		}

		void TrackBar_ValueChanged(object sender, EventArgs e) {
			// With no handler attached, changes of the bar are dropped.
			if (ValueChanged != null) {
				ValueChanged(this, e);
			}
		}
	}
}
