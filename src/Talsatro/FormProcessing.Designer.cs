namespace Talsatro {
	partial class FormProcessing {
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label_Message;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.ListBox listBox_Log;
		private System.Windows.Forms.Button button_Show;
		private System.Windows.Forms.Button button_OpenFile;
		//
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.label_Message = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.listBox_Log = new System.Windows.Forms.ListBox();
			this.button_Show = new System.Windows.Forms.Button();
			this.button_OpenFile = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_Message
			// 
			this.label_Message.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label_Message.Location = new System.Drawing.Point(9, 9);
			this.label_Message.Name = "label_Message";
			this.label_Message.Size = new System.Drawing.Size(366, 18);
			this.label_Message.TabIndex = 0;
			// 
			// progressBar1
			// 
			this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar1.Location = new System.Drawing.Point(9, 30);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(366, 14);
			this.progressBar1.TabIndex = 1;
			// 
			// listBox_Log
			// 
			this.listBox_Log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.listBox_Log.HorizontalScrollbar = true;
			this.listBox_Log.Location = new System.Drawing.Point(9, 50);
			this.listBox_Log.Name = "listBox_Log";
			this.listBox_Log.Size = new System.Drawing.Size(366, 108);
			this.listBox_Log.TabIndex = 2;
			// 
			// button_OpenFile
			// 
			this.button_OpenFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_OpenFile.Location = new System.Drawing.Point(219, 166);
			this.button_OpenFile.Name = "button_OpenFile";
			this.button_OpenFile.Size = new System.Drawing.Size(75, 23);
			this.button_OpenFile.TabIndex = 3;
			this.button_OpenFile.Text = "Open File";
			this.button_OpenFile.Visible = false;
			this.button_OpenFile.Click += new System.EventHandler(this.button_OpenFile_Click);
			// 
			// button_Show
			// 
			this.button_Show.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Show.Location = new System.Drawing.Point(300, 166);
			this.button_Show.Name = "button_Show";
			this.button_Show.Size = new System.Drawing.Size(75, 23);
			this.button_Show.TabIndex = 4;
			this.button_Show.Text = "Cancel";
			this.button_Show.Click += new System.EventHandler(this.button_Show_Click);
			// 
			// FormProcessing
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 198);
			this.Controls.Add(this.label_Message);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.listBox_Log);
			this.Controls.Add(this.button_OpenFile);
			this.Controls.Add(this.button_Show);
			this.Name = "FormProcessing";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Processing";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
