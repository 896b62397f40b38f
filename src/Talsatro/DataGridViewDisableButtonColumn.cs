/*
 * Gives a DataGridView button column cells that carry an Enabled flag, true unless set. Clone
 * copies the flag because the grid builds each new row's cell by cloning the column's
 * CellTemplate.
 */
using System.Windows.Forms;

namespace Talsatro {
	/// <summary>
	/// A button column whose cells can be disabled.
	/// </summary>
	public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn {
		public DataGridViewDisableButtonColumn() {
			CellTemplate = new DataGridViewDisableButtonCell();
		}
	}

	public class DataGridViewDisableButtonCell : DataGridViewButtonCell {
		public bool Enabled { get; set; }

		public DataGridViewDisableButtonCell() {
			Enabled = true;
		}

		public override object Clone() {
			DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)base.Clone();
			cell.Enabled = Enabled;
			return cell;
		}
	}
}
