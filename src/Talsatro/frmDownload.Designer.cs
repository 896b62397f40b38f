namespace Talsatro {
	partial class frmDownload {
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label_Version;
		private System.Windows.Forms.Button buttonClose;
		//
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.label_Version = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_Version
			// 
			this.label_Version.Location = new System.Drawing.Point(12, 15);
			this.label_Version.Name = "label_Version";
			this.label_Version.Size = new System.Drawing.Size(236, 40);
			this.label_Version.TabIndex = 0;
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(173, 62);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// frmDownload
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 96);
			this.Controls.Add(this.label_Version);
			this.Controls.Add(this.buttonClose);
			this.Name = "frmDownload";
			this.ShowIcon = false;
			this.Text = "Check for Update";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDownload_FormClosed);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
