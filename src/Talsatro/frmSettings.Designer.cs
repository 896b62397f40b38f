using System.Drawing;
using System.Windows.Forms;

namespace Talsatro {
	partial class frmSettings {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.SplitContainer splitter1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.RichTextBox richText_Description;
		private System.Windows.Forms.DataGridView gridSettings;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.DataGridViewImageColumn icon;
		private System.Windows.Forms.DataGridViewTextBoxColumn property;
		private System.Windows.Forms.DataGridViewTextBoxColumn type;
		private System.Windows.Forms.DataGridViewTextBoxColumn value;
		private System.Windows.Forms.DataGridViewTextBoxColumn range;
		private DataGridViewDisableButtonColumn more;
		private System.Windows.Forms.DataGridViewTextBoxColumn desc;
		private System.Windows.Forms.DataGridViewTextBoxColumn section;
		private System.Windows.Forms.ImageList imageList2;
		private DataGridViewDisableButtonColumn dataGridViewDisableButtonColumn1;
		//
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("General", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("Settings", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem(new string[] {
			"Other"}, "ClipBoardSpeaker", System.Drawing.Color.Empty, System.Drawing.SystemColors.Info, null);
			System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem(new string[] {
			"Text Area"}, "ClipBoardSpeaker.ico", System.Drawing.Color.Empty, System.Drawing.SystemColors.Info, null);
			System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem(new string[] {
			"Three"}, "ClipBoardSpeaker.ico", System.Drawing.Color.Empty, System.Drawing.SystemColors.Info, null);
			System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem(new string[] {
			"Four"}, "ClipBoardSpeaker.ico", System.Drawing.Color.Empty, System.Drawing.SystemColors.Info, null);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			this.splitter1 = new System.Windows.Forms.SplitContainer();
			this.listView1 = new System.Windows.Forms.ListView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.richText_Description = new System.Windows.Forms.RichTextBox();
			this.gridSettings = new System.Windows.Forms.DataGridView();
			this.icon = new System.Windows.Forms.DataGridViewImageColumn();
			this.property = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.type = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.value = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.range = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.more = new DataGridViewDisableButtonColumn();
			this.desc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.section = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewDisableButtonColumn1 = new DataGridViewDisableButtonColumn();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.splitter1)).BeginInit();
			this.splitter1.Panel1.SuspendLayout();
			this.splitter1.Panel2.SuspendLayout();
			this.splitter1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSettings)).BeginInit();
			this.SuspendLayout();
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitter1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			// 
			// splitter1.Panel1
			// 
			this.splitter1.Panel1.Controls.Add(this.listView1);
			// 
			// splitter1.Panel2
			// 
			this.splitter1.Panel2.Controls.Add(this.richText_Description);
			this.splitter1.Panel2.Controls.Add(this.gridSettings);
			this.splitter1.Size = new System.Drawing.Size(503, 242);
			this.splitter1.SplitterDistance = 180;
			this.splitter1.TabIndex = 0;
			this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
			// 
			// listView1
			// 
			this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.listView1.BackColor = System.Drawing.SystemColors.Control;
			listViewGroup3.Header = "General";
			listViewGroup3.Name = "listViewGroup1";
			listViewGroup4.Header = "Settings";
			listViewGroup4.Name = "listViewGroup2";
			this.listView1.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
			listViewGroup3,
			listViewGroup4});
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView1.HideSelection = false;
			listViewItem15.Group = listViewGroup3;
			listViewItem16.Group = listViewGroup3;
			listViewItem17.Group = listViewGroup3;
			listViewItem18.Group = listViewGroup3;
			this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
			listViewItem15,
			listViewItem16,
			listViewItem17,
			listViewItem18});
			this.listView1.LargeImageList = this.imageList1;
			this.listView1.Location = new System.Drawing.Point(3, 3);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(174, 236);
			this.listView1.TabIndex = 0;
			this.listView1.TileSize = new System.Drawing.Size(124, 22);
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.ListView1_SelectedIndexChanged);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Default");
			this.imageList1.Images.SetKeyName(1, "Document");
			this.imageList1.Images.SetKeyName(2, "InEx");
			this.imageList1.Images.SetKeyName(3, "ClipBoard");
			this.imageList1.Images.SetKeyName(4, "Speaking");
			this.imageList1.Images.SetKeyName(5, "Registered");
			// 
			// richText_Description
			// 
			this.richText_Description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.richText_Description.BackColor = System.Drawing.SystemColors.Control;
			this.richText_Description.Location = new System.Drawing.Point(3, 195);
			this.richText_Description.Name = "richText_Description";
			this.richText_Description.ReadOnly = true;
			this.richText_Description.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.richText_Description.Size = new System.Drawing.Size(313, 44);
			this.richText_Description.TabIndex = 1;
			this.richText_Description.Text = "One\nTwo\nThree";
			// 
			// gridSettings
			// 
			this.gridSettings.AllowUserToAddRows = false;
			this.gridSettings.AllowUserToDeleteRows = false;
			this.gridSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridSettings.BackgroundColor = System.Drawing.SystemColors.Control;
			this.gridSettings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gridSettings.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.gridSettings.ColumnHeadersHeight = 22;
			this.gridSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.icon,
			this.property,
			this.type,
			this.value,
			this.range,
			this.more,
			this.desc,
			this.section});
			this.gridSettings.Location = new System.Drawing.Point(3, 3);
			this.gridSettings.MultiSelect = false;
			this.gridSettings.Name = "gridSettings";
			this.gridSettings.RowHeadersVisible = false;
			this.gridSettings.RowTemplate.Height = 25;
			this.gridSettings.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.gridSettings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridSettings.ShowCellErrors = false;
			this.gridSettings.ShowEditingIcon = false;
			this.gridSettings.ShowRowErrors = false;
			this.gridSettings.Size = new System.Drawing.Size(312, 193);
			this.gridSettings.TabIndex = 0;
			this.gridSettings.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSettings_CellContentClick);
			this.gridSettings.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSettings_CellEndEdit);
			this.gridSettings.SelectionChanged += new System.EventHandler(this.gridSettings_SelectionChanged);
			// 
			// icon
			// 
			this.icon.HeaderText = "";
			this.icon.Image = ((System.Drawing.Image)(resources.GetObject("icon.Image")));
			this.icon.Name = "icon";
			this.icon.ReadOnly = true;
			this.icon.Width = 22;
			// 
			// property
			// 
			this.property.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle12.Padding = new System.Windows.Forms.Padding(2);
			this.property.DefaultCellStyle = dataGridViewCellStyle12;
			this.property.HeaderText = "Property";
			this.property.Name = "property";
			this.property.ReadOnly = true;
			this.property.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// type
			// 
			this.type.HeaderText = "Type";
			this.type.Name = "type";
			this.type.ReadOnly = true;
			this.type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.type.Visible = false;
			// 
			// value
			// 
			this.value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle13.Padding = new System.Windows.Forms.Padding(2);
			this.value.DefaultCellStyle = dataGridViewCellStyle13;
			this.value.HeaderText = "Value";
			this.value.Name = "value";
			this.value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// range
			// 
			this.range.HeaderText = "Range";
			this.range.Name = "range";
			this.range.ReadOnly = true;
			this.range.Visible = false;
			// 
			// more
			// 
			dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
			this.more.DefaultCellStyle = dataGridViewCellStyle14;
			this.more.HeaderText = "";
			this.more.Name = "more";
			this.more.ReadOnly = true;
			this.more.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.more.Width = 26;
			// 
			// desc
			// 
			this.desc.HeaderText = "Description";
			this.desc.Name = "desc";
			this.desc.ReadOnly = true;
			this.desc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.desc.Visible = false;
			this.desc.Width = 30;
			// 
			// section
			// 
			this.section.HeaderText = "Section";
			this.section.Name = "section";
			this.section.Visible = false;
			// 
			// dataGridViewDisableButtonColumn1
			// 
			this.dataGridViewDisableButtonColumn1.Name = "dataGridViewDisableButtonColumn1";
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "font-name");
			this.imageList2.Images.SetKeyName(1, "hot-key");
			this.imageList2.Images.SetKeyName(2, "int");
			this.imageList2.Images.SetKeyName(3, "float");
			this.imageList2.Images.SetKeyName(4, "bool");
			this.imageList2.Images.SetKeyName(5, "string");
			this.imageList2.Images.SetKeyName(6, "voice-name");
			this.imageList2.Images.SetKeyName(7, "orient");
			this.imageList2.Images.SetKeyName(8, "save-file");
			// 
			// frmSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(503, 242);
			this.Controls.Add(this.splitter1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSettings";
			this.Text = "Options";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSettings_FormClosed);
			this.Load += new System.EventHandler(this.FrmSettings_Load);
			this.LocationChanged += new System.EventHandler(this.frmSettings_LocationChanged);
			this.SizeChanged += new System.EventHandler(this.frmSettings_SizeChanged);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmSettings_KeyPress);
			this.splitter1.Panel1.ResumeLayout(false);
			this.splitter1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitter1)).EndInit();
			this.splitter1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridSettings)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
