namespace Talsatro {
	partial class PopupHotkey {
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox textBox1;
		//
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent() {
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.ShortcutsEnabled = false;
			this.textBox1.Size = new System.Drawing.Size(200, 20);
			this.textBox1.TabIndex = 0;
			this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
			// 
			// PopupHotkey
			// 
			this.Controls.Add(this.textBox1);
			this.Name = "PopupHotkey";
			this.Size = new System.Drawing.Size(200, 22);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
