namespace Talsatro
{
	partial class frmMain
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.splitter1 = new System.Windows.Forms.SplitContainer();
			this.Container_Playlist = new System.Windows.Forms.ToolStripContainer();
			this.toolStrip3 = new System.Windows.Forms.ToolStrip();
			this.toolButton_Play = new System.Windows.Forms.ToolStripButton();
			this.toolButton_Stop = new System.Windows.Forms.ToolStripButton();
			this.toolButton_Continuous = new System.Windows.Forms.ToolStripButton();
			this.toolButton_Save = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolButton_Highlight = new System.Windows.Forms.ToolStripButton();
			this.toolStrip6 = new System.Windows.Forms.ToolStrip();
			this.toolButton_Markup = new System.Windows.Forms.ToolStripButton();
			this.toolStripContainer3 = new System.Windows.Forms.ToolStripContainer();
			this.gridQue = new System.Windows.Forms.DataGridView();
			this.speak = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.play = new System.Windows.Forms.DataGridViewImageColumn();
			this.title = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.text = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.date = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.action = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.markup = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.order = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenu_Playlist = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuItem_ClearAll = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuItem_SaveAll = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuItem_AsText = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuItem_AsAudio = new System.Windows.Forms.ToolStripMenuItem();
			this.playlistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuItem_Import = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuItem_Export = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuItem_Recent = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.MenuItem_Settings = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Layout = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Layout_Horizontal = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Layout_Vertical = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_About = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip7 = new System.Windows.Forms.ToolStrip();
			this.toolButton_AddEntry = new System.Windows.Forms.ToolStripButton();
			this.toolButton_RemoveEntry = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolButton_MoveDown = new System.Windows.Forms.ToolStripButton();
			this.toolButton_MoveUp = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolButton_UpdateEntry = new System.Windows.Forms.ToolStripButton();
			this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
			this.toolStrip4 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.trackBar_Volume = new ToolStripTrackBarItem();
			this.toolStrip5 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.trackBar_VoiceRate = new ToolStripTrackBarItem();
			this.toolStripContainer2 = new System.Windows.Forms.ToolStripContainer();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.richText = new System.Windows.Forms.RichTextBox();
			this.contextMenu_RichText = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItem_SSML = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_SetVoice = new System.Windows.Forms.ToolStripMenuItem();
			this.textTitle = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.listBox_Logging = new System.Windows.Forms.ListBox();
			this.contextMenu_Logging = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.usageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.errorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.toolCombo_Voices = new System.Windows.Forms.ToolStripComboBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.splitter1)).BeginInit();
			this.splitter1.Panel1.SuspendLayout();
			this.splitter1.Panel2.SuspendLayout();
			this.splitter1.SuspendLayout();
			this.Container_Playlist.BottomToolStripPanel.SuspendLayout();
			this.Container_Playlist.ContentPanel.SuspendLayout();
			this.Container_Playlist.TopToolStripPanel.SuspendLayout();
			this.Container_Playlist.SuspendLayout();
			this.toolStrip3.SuspendLayout();
			this.toolStrip6.SuspendLayout();
			this.toolStripContainer3.ContentPanel.SuspendLayout();
			this.toolStripContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridQue)).BeginInit();
			this.contextMenu_Playlist.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.toolStrip7.SuspendLayout();
			this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer1.ContentPanel.SuspendLayout();
			this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer1.SuspendLayout();
			this.toolStrip4.SuspendLayout();
			this.toolStrip5.SuspendLayout();
			this.toolStripContainer2.ContentPanel.SuspendLayout();
			this.toolStripContainer2.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.contextMenu_RichText.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.contextMenu_Logging.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.Control;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitter1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Panel1.Controls.Add(this.Container_Playlist);
			this.splitter1.Panel2.Controls.Add(this.toolStripContainer1);
			this.splitter1.Size = new System.Drawing.Size(662, 200);
			this.splitter1.SplitterDistance = 273;
			this.splitter1.TabIndex = 0;
			this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
			// 
			// Container_Playlist
			// 
			this.Container_Playlist.BottomToolStripPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.Container_Playlist.BottomToolStripPanel.Controls.Add(this.toolStrip3);
			this.Container_Playlist.BottomToolStripPanel.Controls.Add(this.toolStrip6);
			this.Container_Playlist.ContentPanel.Controls.Add(this.toolStripContainer3);
			this.Container_Playlist.ContentPanel.Size = new System.Drawing.Size(273, 150);
			this.Container_Playlist.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Container_Playlist.LeftToolStripPanelVisible = false;
			this.Container_Playlist.Location = new System.Drawing.Point(0, 0);
			this.Container_Playlist.Name = "Container_Playlist";
			this.Container_Playlist.RightToolStripPanelVisible = false;
			this.Container_Playlist.Size = new System.Drawing.Size(273, 200);
			this.Container_Playlist.TabIndex = 0;
			this.Container_Playlist.Text = "toolStripContainer1";
			this.Container_Playlist.TopToolStripPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.Container_Playlist.TopToolStripPanel.Controls.Add(this.toolStrip1);
			this.Container_Playlist.TopToolStripPanel.Controls.Add(this.toolStrip7);
			// 
			// toolStrip3
			// 
			this.toolStrip3.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolButton_Play,
			this.toolButton_Stop,
			this.toolButton_Continuous,
			this.toolButton_Save,
			this.toolStripSeparator1,
			this.toolButton_Highlight});
			this.toolStrip3.Location = new System.Drawing.Point(3, 0);
			this.toolStrip3.Name = "toolStrip3";
			this.toolStrip3.Size = new System.Drawing.Size(133, 25);
			this.toolStrip3.TabIndex = 1;
			this.toolStrip3.Text = "toolStrip3";
			// 
			// toolButton_Play
			// 
			this.toolButton_Play.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButton_Play.Enabled = false;
			this.toolButton_Play.Image = Resource1.control_play_blue;
			this.toolButton_Play.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButton_Play.Name = "toolButton_Play";
			this.toolButton_Play.Size = new System.Drawing.Size(23, 22);
			this.toolButton_Play.Text = "Play";
			this.toolButton_Play.Click += new System.EventHandler(this.toolButton_Play_Click);
			// 
			// toolButton_Stop
			// 
			this.toolButton_Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButton_Stop.Enabled = false;
			this.toolButton_Stop.Image = Resource1.control_stop_blue;
			this.toolButton_Stop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButton_Stop.Name = "toolButton_Stop";
			this.toolButton_Stop.Size = new System.Drawing.Size(23, 22);
			this.toolButton_Stop.Text = "Stop";
			this.toolButton_Stop.Click += new System.EventHandler(this.toolButton_Stop_Click);
			// 
			// toolButton_Continuous
			// 
			this.toolButton_Continuous.Checked = true;
			this.toolButton_Continuous.CheckOnClick = true;
			this.toolButton_Continuous.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolButton_Continuous.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButton_Continuous.Image = Resource1.control_repeat_blue;
			this.toolButton_Continuous.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButton_Continuous.Name = "toolButton_Continuous";
			this.toolButton_Continuous.Size = new System.Drawing.Size(23, 22);
			this.toolButton_Continuous.Text = "Play Continuous";
			this.toolButton_Continuous.CheckedChanged += new System.EventHandler(this.toolButton_Continuous_CheckedChanged);
			// 
			// toolButton_Save
			// 
			this.toolButton_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButton_Save.Enabled = false;
			this.toolButton_Save.Image = Resource1.disk;
			this.toolButton_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButton_Save.Name = "toolButton_Save";
			this.toolButton_Save.Size = new System.Drawing.Size(23, 22);
			this.toolButton_Save.Text = "Save Single";
			this.toolButton_Save.Click += new System.EventHandler(this.toolButton_Save_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolButton_Highlight
			// 
			this.toolButton_Highlight.Checked = true;
			this.toolButton_Highlight.CheckOnClick = true;
			this.toolButton_Highlight.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolButton_Highlight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButton_Highlight.Image = Resource1.layers;
			this.toolButton_Highlight.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButton_Highlight.Name = "toolButton_Highlight";
			this.toolButton_Highlight.Size = new System.Drawing.Size(23, 22);
			this.toolButton_Highlight.Text = "Highlight Text";
			this.toolButton_Highlight.CheckedChanged += new System.EventHandler(this.toolButton_Highlight_CheckedChanged);
			// 
			// toolStrip6
			// 
			this.toolStrip6.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolButton_Markup});
			this.toolStrip6.Location = new System.Drawing.Point(136, 0);
			this.toolStrip6.Name = "toolStrip6";
			this.toolStrip6.Size = new System.Drawing.Size(35, 25);
			this.toolStrip6.TabIndex = 2;
			// 
			// toolButton_Markup
			// 
			this.toolButton_Markup.CheckOnClick = true;
			this.toolButton_Markup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButton_Markup.Enabled = false;
			this.toolButton_Markup.Image = Resource1.script;
			this.toolButton_Markup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButton_Markup.Name = "toolButton_Markup";
			this.toolButton_Markup.Size = new System.Drawing.Size(23, 22);
			this.toolButton_Markup.Text = "SSML Markup";
			this.toolButton_Markup.CheckedChanged += new System.EventHandler(this.toolButton_Markup_CheckedChanged);
			// 
			// toolStripContainer3
			// 
			this.toolStripContainer3.BottomToolStripPanelVisible = false;
			this.toolStripContainer3.ContentPanel.Controls.Add(this.gridQue);
			this.toolStripContainer3.ContentPanel.Size = new System.Drawing.Size(273, 150);
			this.toolStripContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer3.LeftToolStripPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.toolStripContainer3.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer3.Name = "toolStripContainer3";
			this.toolStripContainer3.RightToolStripPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.toolStripContainer3.Size = new System.Drawing.Size(273, 150);
			this.toolStripContainer3.TabIndex = 0;
			this.toolStripContainer3.Text = "toolStripContainer3";
			this.toolStripContainer3.TopToolStripPanelVisible = false;
			// 
			// gridQue
			// 
			this.gridQue.AllowUserToAddRows = false;
			this.gridQue.AllowUserToDeleteRows = false;
			this.gridQue.AllowUserToResizeRows = false;
			this.gridQue.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
			this.gridQue.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridQue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridQue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.speak,
			this.play,
			this.title,
			this.text,
			this.date,
			this.status,
			this.action,
			this.markup,
			this.select,
			this.order});
			this.gridQue.ContextMenuStrip = this.contextMenu_Playlist;
			this.gridQue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridQue.Location = new System.Drawing.Point(0, 0);
			this.gridQue.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.gridQue.MultiSelect = false;
			this.gridQue.Name = "gridQue";
			this.gridQue.ReadOnly = true;
			this.gridQue.RowHeadersVisible = false;
			this.gridQue.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.gridQue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridQue.ShowCellErrors = false;
			this.gridQue.ShowCellToolTips = false;
			this.gridQue.ShowEditingIcon = false;
			this.gridQue.ShowRowErrors = false;
			this.gridQue.Size = new System.Drawing.Size(273, 150);
			this.gridQue.TabIndex = 0;
			this.gridQue.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridQue_CellClick);
			this.gridQue.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridQue_CellDoubleClick);
			this.gridQue.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridQue_ColumnHeaderMouseClick);
			this.gridQue.SelectionChanged += new System.EventHandler(this.gridQue_SelectionChanged);
			// 
			// speak
			// 
			this.speak.FalseValue = "false";
			this.speak.HeaderText = "";
			this.speak.Name = "speak";
			this.speak.ReadOnly = true;
			this.speak.TrueValue = "true";
			this.speak.Width = 18;
			// 
			// play
			// 
			this.play.HeaderText = "";
			this.play.Name = "play";
			this.play.ReadOnly = true;
			this.play.Width = 17;
			// 
			// title
			// 
			this.title.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.title.HeaderText = "Title";
			this.title.Name = "title";
			this.title.ReadOnly = true;
			// 
			// text
			// 
			this.text.HeaderText = "Text";
			this.text.Name = "text";
			this.text.ReadOnly = true;
			this.text.Visible = false;
			// 
			// date
			// 
			this.date.HeaderText = "Date/Time";
			this.date.Name = "date";
			this.date.ReadOnly = true;
			this.date.Visible = false;
			// 
			// status
			// 
			this.status.HeaderText = "Status";
			this.status.Name = "status";
			this.status.ReadOnly = true;
			this.status.Visible = false;
			// 
			// action
			// 
			this.action.HeaderText = "Action";
			this.action.Name = "action";
			this.action.ReadOnly = true;
			this.action.Visible = false;
			// 
			// markup
			// 
			this.markup.FalseValue = "false";
			this.markup.HeaderText = "Markup";
			this.markup.Name = "markup";
			this.markup.ReadOnly = true;
			this.markup.TrueValue = "true";
			this.markup.Visible = false;
			// 
			// select
			// 
			this.select.FalseValue = "false";
			this.select.HeaderText = "Select";
			this.select.Name = "select";
			this.select.ReadOnly = true;
			this.select.TrueValue = "true";
			this.select.Visible = false;
			// 
			// order
			// 
			this.order.HeaderText = "Order";
			this.order.Name = "order";
			this.order.ReadOnly = true;
			this.order.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.order.Visible = false;
			this.order.Width = 50;
			// 
			// contextMenu_Playlist
			// 
			this.contextMenu_Playlist.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextMenuItem_ClearAll,
			this.contextMenuItem_SaveAll,
			this.playlistToolStripMenuItem});
			this.contextMenu_Playlist.Name = "contextMenu_Playlist";
			this.contextMenu_Playlist.Size = new System.Drawing.Size(119, 70);
			// 
			// contextMenuItem_ClearAll
			// 
			this.contextMenuItem_ClearAll.Enabled = false;
			this.contextMenuItem_ClearAll.Image = Resource1.bin;
			this.contextMenuItem_ClearAll.Name = "contextMenuItem_ClearAll";
			this.contextMenuItem_ClearAll.Size = new System.Drawing.Size(118, 22);
			this.contextMenuItem_ClearAll.Text = "Clear All";
			this.contextMenuItem_ClearAll.Click += new System.EventHandler(this.ContextMenuItem_ClearAllClick);
			// 
			// contextMenuItem_SaveAll
			// 
			this.contextMenuItem_SaveAll.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextMenuItem_AsText,
			this.contextMenuItem_AsAudio});
			this.contextMenuItem_SaveAll.Image = Resource1.disk_multiple;
			this.contextMenuItem_SaveAll.Name = "contextMenuItem_SaveAll";
			this.contextMenuItem_SaveAll.Size = new System.Drawing.Size(118, 22);
			this.contextMenuItem_SaveAll.Text = "Save All";
			// 
			// contextMenuItem_AsText
			// 
			this.contextMenuItem_AsText.Name = "contextMenuItem_AsText";
			this.contextMenuItem_AsText.Size = new System.Drawing.Size(141, 22);
			this.contextMenuItem_AsText.Text = "As Text file";
			this.contextMenuItem_AsText.Click += new System.EventHandler(this.contextMenuItem_AsText_Click);
			// 
			// contextMenuItem_AsAudio
			// 
			this.contextMenuItem_AsAudio.Enabled = false;
			this.contextMenuItem_AsAudio.Name = "contextMenuItem_AsAudio";
			this.contextMenuItem_AsAudio.Size = new System.Drawing.Size(141, 22);
			this.contextMenuItem_AsAudio.Text = "As Audio file";
			this.contextMenuItem_AsAudio.Click += new System.EventHandler(this.contextMenuItem_AsAudio_Click);
			// 
			// playlistToolStripMenuItem
			// 
			this.playlistToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextMenuItem_Import,
			this.contextMenuItem_Export,
			this.contextMenuItem_Recent});
			this.playlistToolStripMenuItem.Image = Resource1.List;
			this.playlistToolStripMenuItem.Name = "playlistToolStripMenuItem";
			this.playlistToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.playlistToolStripMenuItem.Text = "Playlist";
			// 
			// contextMenuItem_Import
			// 
			this.contextMenuItem_Import.Image = Resource1.arrow_left;
			this.contextMenuItem_Import.Name = "contextMenuItem_Import";
			this.contextMenuItem_Import.Size = new System.Drawing.Size(110, 22);
			this.contextMenuItem_Import.Text = "Import";
			this.contextMenuItem_Import.Click += new System.EventHandler(this.ContextMenuItem_ImportClick);
			// 
			// contextMenuItem_Export
			// 
			this.contextMenuItem_Export.Enabled = false;
			this.contextMenuItem_Export.Image = Resource1.arrow_right;
			this.contextMenuItem_Export.Name = "contextMenuItem_Export";
			this.contextMenuItem_Export.Size = new System.Drawing.Size(110, 22);
			this.contextMenuItem_Export.Text = "Export";
			this.contextMenuItem_Export.Click += new System.EventHandler(this.ContextMenuItem_ExportClick);
			// 
			// contextMenuItem_Recent
			// 
			this.contextMenuItem_Recent.Image = Resource1.List;
			this.contextMenuItem_Recent.Name = "contextMenuItem_Recent";
			this.contextMenuItem_Recent.Size = new System.Drawing.Size(110, 22);
			this.contextMenuItem_Recent.Text = "Recent";
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripDropDownButton1});
			this.toolStrip1.Location = new System.Drawing.Point(3, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(41, 25);
			this.toolStrip1.TabIndex = 0;
			// 
			// toolStripDropDownButton1
			// 
			this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MenuItem_Settings,
			this.menuItem_Layout,
			this.menuItem_About});
			this.toolStripDropDownButton1.Image = Resource1.burger_menu;
			this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 22);
			this.toolStripDropDownButton1.Text = "Menu";
			// 
			// MenuItem_Settings
			// 
			this.MenuItem_Settings.Image = Resource1.Settings;
			this.MenuItem_Settings.Name = "MenuItem_Settings";
			this.MenuItem_Settings.Size = new System.Drawing.Size(116, 22);
			this.MenuItem_Settings.Text = "Options";
			this.MenuItem_Settings.Click += new System.EventHandler(this.menuItem_SettingsClick);
			// 
			// menuItem_Layout
			// 
			this.menuItem_Layout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItem_Layout_Horizontal,
			this.menuItem_Layout_Vertical});
			this.menuItem_Layout.Name = "menuItem_Layout";
			this.menuItem_Layout.Size = new System.Drawing.Size(116, 22);
			this.menuItem_Layout.Text = "Layout";
			// 
			// menuItem_Layout_Horizontal
			// 
			this.menuItem_Layout_Horizontal.Name = "menuItem_Layout_Horizontal";
			this.menuItem_Layout_Horizontal.Size = new System.Drawing.Size(129, 22);
			this.menuItem_Layout_Horizontal.Text = "Horizontal";
			this.menuItem_Layout_Horizontal.Click += new System.EventHandler(this.menuItem_Layout_Horizontal_Click);
			// 
			// menuItem_Layout_Vertical
			// 
			this.menuItem_Layout_Vertical.Name = "menuItem_Layout_Vertical";
			this.menuItem_Layout_Vertical.Size = new System.Drawing.Size(129, 22);
			this.menuItem_Layout_Vertical.Text = "Vertical";
			this.menuItem_Layout_Vertical.Click += new System.EventHandler(this.menuItem_Layout_Vertical_Click);
			// 
			// menuItem_About
			// 
			this.menuItem_About.Image = Resource1.Info;
			this.menuItem_About.Name = "menuItem_About";
			this.menuItem_About.Size = new System.Drawing.Size(116, 22);
			this.menuItem_About.Text = "About";
			this.menuItem_About.Click += new System.EventHandler(this.MenuItem_AboutClick);
			// 
			// toolStrip7
			// 
			this.toolStrip7.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolButton_AddEntry,
			this.toolButton_RemoveEntry,
			this.toolStripSeparator2,
			this.toolButton_MoveDown,
			this.toolButton_MoveUp,
			this.toolStripSeparator3,
			this.toolButton_UpdateEntry});
			this.toolStrip7.Location = new System.Drawing.Point(44, 0);
			this.toolStrip7.Name = "toolStrip7";
			this.toolStrip7.Size = new System.Drawing.Size(139, 25);
			this.toolStrip7.TabIndex = 1;
			// 
			// toolButton_AddEntry
			// 
			this.toolButton_AddEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButton_AddEntry.Image = Resource1.add;
			this.toolButton_AddEntry.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButton_AddEntry.Name = "toolButton_AddEntry";
			this.toolButton_AddEntry.Size = new System.Drawing.Size(23, 22);
			this.toolButton_AddEntry.Text = "Add";
			this.toolButton_AddEntry.Click += new System.EventHandler(this.toolButton_AddEntry_Click);
			// 
			// toolButton_RemoveEntry
			// 
			this.toolButton_RemoveEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButton_RemoveEntry.Enabled = false;
			this.toolButton_RemoveEntry.Image = Resource1.delete;
			this.toolButton_RemoveEntry.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButton_RemoveEntry.Name = "toolButton_RemoveEntry";
			this.toolButton_RemoveEntry.Size = new System.Drawing.Size(23, 22);
			this.toolButton_RemoveEntry.Text = "Remove";
			this.toolButton_RemoveEntry.Click += new System.EventHandler(this.toolButton_RemoveEntry_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolButton_MoveDown
			// 
			this.toolButton_MoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButton_MoveDown.Enabled = false;
			this.toolButton_MoveDown.Image = Resource1.arrow_down;
			this.toolButton_MoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButton_MoveDown.Name = "toolButton_MoveDown";
			this.toolButton_MoveDown.Size = new System.Drawing.Size(23, 22);
			this.toolButton_MoveDown.Text = "Move Down";
			this.toolButton_MoveDown.Click += new System.EventHandler(this.toolButton_MoveDown_Click);
			// 
			// toolButton_MoveUp
			// 
			this.toolButton_MoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButton_MoveUp.Enabled = false;
			this.toolButton_MoveUp.Image = Resource1.arrow_up;
			this.toolButton_MoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButton_MoveUp.Name = "toolButton_MoveUp";
			this.toolButton_MoveUp.Size = new System.Drawing.Size(23, 22);
			this.toolButton_MoveUp.Text = "Move Up";
			this.toolButton_MoveUp.Click += new System.EventHandler(this.toolButton_MoveUp_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolButton_UpdateEntry
			// 
			this.toolButton_UpdateEntry.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolButton_UpdateEntry.Enabled = false;
			this.toolButton_UpdateEntry.Image = Resource1.table_update;
			this.toolButton_UpdateEntry.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolButton_UpdateEntry.Name = "toolButton_UpdateEntry";
			this.toolButton_UpdateEntry.Size = new System.Drawing.Size(23, 22);
			this.toolButton_UpdateEntry.Text = "Update Entry";
			this.toolButton_UpdateEntry.Click += new System.EventHandler(this.toolButton_UpdateEntry_Click);
			// 
			// toolStripContainer1
			// 
			this.toolStripContainer1.BottomToolStripPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.toolStrip4);
			this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.toolStrip5);
			this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStripContainer2);
			this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(385, 150);
			this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer1.LeftToolStripPanelVisible = false;
			this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer1.Name = "toolStripContainer1";
			this.toolStripContainer1.RightToolStripPanelVisible = false;
			this.toolStripContainer1.Size = new System.Drawing.Size(385, 200);
			this.toolStripContainer1.TabIndex = 0;
			this.toolStripContainer1.Text = "toolStripContainer1";
			this.toolStripContainer1.TopToolStripPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip2);
			// 
			// toolStrip4
			// 
			this.toolStrip4.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripLabel2,
			this.trackBar_Volume});
			this.toolStrip4.Location = new System.Drawing.Point(3, 0);
			this.toolStrip4.Name = "toolStrip4";
			this.toolStrip4.Size = new System.Drawing.Size(108, 25);
			this.toolStrip4.TabIndex = 0;
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(26, 22);
			this.toolStripLabel2.Text = "Vol:";
			// 
			// trackBar_Volume
			// 
			this.trackBar_Volume.LargeChange = 10;
			this.trackBar_Volume.Name = "trackBar_Volume";
			this.trackBar_Volume.Size = new System.Drawing.Size(70, 22);
			this.trackBar_Volume.SmallChange = 5;
			this.trackBar_Volume.TickFrequency = 10;
			this.trackBar_Volume.ValueChanged += new System.EventHandler(this.trackBar_Volume_ValueChanged);
			// 
			// toolStrip5
			// 
			this.toolStrip5.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripLabel3,
			this.trackBar_VoiceRate});
			this.toolStrip5.Location = new System.Drawing.Point(111, 0);
			this.toolStrip5.Name = "toolStrip5";
			this.toolStrip5.Size = new System.Drawing.Size(124, 25);
			this.toolStrip5.TabIndex = 1;
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(42, 22);
			this.toolStripLabel3.Text = "Speed:";
			// 
			// trackBar_VoiceRate
			// 
			this.trackBar_VoiceRate.LargeChange = 2;
			this.trackBar_VoiceRate.Maximum = 5;
			this.trackBar_VoiceRate.Minimum = -5;
			this.trackBar_VoiceRate.Name = "trackBar_VoiceRate";
			this.trackBar_VoiceRate.Size = new System.Drawing.Size(70, 22);
			this.trackBar_VoiceRate.Text = "toolStripTrackBarItem2";
			this.trackBar_VoiceRate.TickFrequency = 1;
			this.trackBar_VoiceRate.ValueChanged += new System.EventHandler(this.trackBar_VoiceRate_ValueChanged);
			// 
			// toolStripContainer2
			// 
			this.toolStripContainer2.BottomToolStripPanelVisible = false;
			this.toolStripContainer2.ContentPanel.Controls.Add(this.progressBar1);
			this.toolStripContainer2.ContentPanel.Controls.Add(this.tabControl1);
			this.toolStripContainer2.ContentPanel.Size = new System.Drawing.Size(385, 150);
			this.toolStripContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toolStripContainer2.LeftToolStripPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.toolStripContainer2.Location = new System.Drawing.Point(0, 0);
			this.toolStripContainer2.Name = "toolStripContainer2";
			this.toolStripContainer2.RightToolStripPanel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.toolStripContainer2.Size = new System.Drawing.Size(385, 150);
			this.toolStripContainer2.TabIndex = 0;
			this.toolStripContainer2.Text = "toolStripContainer2";
			this.toolStripContainer2.TopToolStripPanelVisible = false;
			// 
			// progressBar1
			// 
			this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar1.Location = new System.Drawing.Point(4, 143);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(376, 3);
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar1.TabIndex = 0;
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(1, 1);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(385, 140);
			this.tabControl1.TabIndex = 4;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.richText);
			this.tabPage1.Controls.Add(this.textTitle);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(377, 114);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Text";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// richText
			// 
			this.richText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.richText.ContextMenuStrip = this.contextMenu_RichText;
			this.richText.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.richText.Location = new System.Drawing.Point(0, 18);
			this.richText.Name = "richText";
			this.richText.Size = new System.Drawing.Size(376, 96);
			this.richText.TabIndex = 2;
			this.richText.Text = "";
			this.richText.ReadOnlyChanged += new System.EventHandler(this.richText_ReadOnlyChanged);
			this.richText.BackColorChanged += new System.EventHandler(this.richText_BackColorChanged);
			this.richText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richText_KeyPress);
			// 
			// contextMenu_RichText
			// 
			this.contextMenu_RichText.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItem_SSML});
			this.contextMenu_RichText.Name = "contextMenu_RichText";
			this.contextMenu_RichText.Size = new System.Drawing.Size(104, 26);
			// 
			// menuItem_SSML
			// 
			this.menuItem_SSML.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuItem_SetVoice});
			this.menuItem_SSML.Name = "menuItem_SSML";
			this.menuItem_SSML.Size = new System.Drawing.Size(103, 22);
			this.menuItem_SSML.Text = "SSML";
			// 
			// menuItem_SetVoice
			// 
			this.menuItem_SetVoice.Name = "menuItem_SetVoice";
			this.menuItem_SetVoice.Size = new System.Drawing.Size(121, 22);
			this.menuItem_SetVoice.Text = "Set Voice";
			// 
			// textTitle
			// 
			this.textTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textTitle.BackColor = System.Drawing.Color.OldLace;
			this.textTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textTitle.Location = new System.Drawing.Point(32, 3);
			this.textTitle.Name = "textTitle";
			this.textTitle.Size = new System.Drawing.Size(344, 13);
			this.textTitle.TabIndex = 3;
			this.textTitle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textTitle_KeyPress);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(2, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 15);
			this.label1.TabIndex = 1;
			this.label1.Text = "Title:";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.listBox_Logging);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(377, 114);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Logging";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// listBox_Logging
			// 
			this.listBox_Logging.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.listBox_Logging.ContextMenuStrip = this.contextMenu_Logging;
			this.listBox_Logging.FormattingEnabled = true;
			this.listBox_Logging.Location = new System.Drawing.Point(1, 3);
			this.listBox_Logging.Name = "listBox_Logging";
			this.listBox_Logging.Size = new System.Drawing.Size(374, 108);
			this.listBox_Logging.TabIndex = 0;
			// 
			// contextMenu_Logging
			// 
			this.contextMenu_Logging.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.clearAllToolStripMenuItem,
			this.showFilesToolStripMenuItem});
			this.contextMenu_Logging.Name = "contextMenu_Logging";
			this.contextMenu_Logging.Size = new System.Drawing.Size(121, 48);
			// 
			// clearAllToolStripMenuItem
			// 
			this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
			this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
			this.clearAllToolStripMenuItem.Text = "Clear All";
			this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.ClearAllToolStripMenuItemClick);
			// 
			// showFilesToolStripMenuItem
			// 
			this.showFilesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.usageToolStripMenuItem,
			this.errorsToolStripMenuItem});
			this.showFilesToolStripMenuItem.Name = "showFilesToolStripMenuItem";
			this.showFilesToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
			this.showFilesToolStripMenuItem.Text = "Log Files";
			// 
			// usageToolStripMenuItem
			// 
			this.usageToolStripMenuItem.Name = "usageToolStripMenuItem";
			this.usageToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
			this.usageToolStripMenuItem.Text = "Usage";
			// 
			// errorsToolStripMenuItem
			// 
			this.errorsToolStripMenuItem.Name = "errorsToolStripMenuItem";
			this.errorsToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
			this.errorsToolStripMenuItem.Text = "Errors";
			// 
			// toolStrip2
			// 
			this.toolStrip2.AutoSize = false;
			this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripLabel1,
			this.toolCombo_Voices});
			this.toolStrip2.Location = new System.Drawing.Point(3, 0);
			this.toolStrip2.MinimumSize = new System.Drawing.Size(212, 0);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(215, 25);
			this.toolStrip2.TabIndex = 0;
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(38, 22);
			this.toolStripLabel1.Text = "Voice:";
			// 
			// toolCombo_Voices
			// 
			this.toolCombo_Voices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolCombo_Voices.Name = "toolCombo_Voices";
			this.toolCombo_Voices.Size = new System.Drawing.Size(160, 25);
			this.toolCombo_Voices.SelectedIndexChanged += new System.EventHandler(this.toolCombo_VoicesSelected_IndexChanged);
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(662, 200);
			this.Controls.Add(this.splitter1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmMain";
			this.Text = "ClipBoard Speaker - Limited";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
			this.Load += new System.EventHandler(this.FrmMain_Load);
			this.LocationChanged += new System.EventHandler(this.FrmMain_LocationChanged);
			this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
			this.splitter1.Panel1.ResumeLayout(false);
			this.splitter1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitter1)).EndInit();
			this.splitter1.ResumeLayout(false);
			this.Container_Playlist.BottomToolStripPanel.ResumeLayout(false);
			this.Container_Playlist.BottomToolStripPanel.PerformLayout();
			this.Container_Playlist.ContentPanel.ResumeLayout(false);
			this.Container_Playlist.TopToolStripPanel.ResumeLayout(false);
			this.Container_Playlist.TopToolStripPanel.PerformLayout();
			this.Container_Playlist.ResumeLayout(false);
			this.Container_Playlist.PerformLayout();
			this.toolStrip3.ResumeLayout(false);
			this.toolStrip3.PerformLayout();
			this.toolStrip6.ResumeLayout(false);
			this.toolStrip6.PerformLayout();
			this.toolStripContainer3.ContentPanel.ResumeLayout(false);
			this.toolStripContainer3.ResumeLayout(false);
			this.toolStripContainer3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridQue)).EndInit();
			this.contextMenu_Playlist.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.toolStrip7.ResumeLayout(false);
			this.toolStrip7.PerformLayout();
			this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.toolStrip4.ResumeLayout(false);
			this.toolStrip4.PerformLayout();
			this.toolStrip5.ResumeLayout(false);
			this.toolStrip5.PerformLayout();
			this.toolStripContainer2.ContentPanel.ResumeLayout(false);
			this.toolStripContainer2.ResumeLayout(false);
			this.toolStripContainer2.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.contextMenu_RichText.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.contextMenu_Logging.ResumeLayout(false);
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ToolStripMenuItem errorsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem usageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showFilesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip contextMenu_Logging;
		private System.Windows.Forms.ListBox listBox_Logging;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.ToolStripMenuItem contextMenuItem_Recent;
		private System.Windows.Forms.ToolStripMenuItem contextMenuItem_Export;
		private System.Windows.Forms.ToolStripMenuItem contextMenuItem_Import;
		private System.Windows.Forms.ToolStripMenuItem playlistToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuItem_About;
		private System.Windows.Forms.ToolStripMenuItem contextMenuItem_AsText;
		private System.Windows.Forms.ToolStripMenuItem contextMenuItem_AsAudio;
		private System.Windows.Forms.ToolStripMenuItem contextMenuItem_SaveAll;
		private System.Windows.Forms.ToolStripMenuItem contextMenuItem_ClearAll;
		private System.Windows.Forms.ContextMenuStrip contextMenu_Playlist;
		private System.Windows.Forms.DataGridViewTextBoxColumn order;
		private System.Windows.Forms.ToolStripMenuItem menuItem_SetVoice;
		private System.Windows.Forms.ToolStripMenuItem menuItem_SSML;
		private System.Windows.Forms.ContextMenuStrip contextMenu_RichText;
		private System.Windows.Forms.ToolStripMenuItem MenuItem_Settings;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Layout;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Layout_Horizontal;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Layout_Vertical;
		private System.Windows.Forms.ToolTip toolTip1;
		private ToolStripTrackBarItem trackBar_VoiceRate;
		private ToolStripTrackBarItem trackBar_Volume;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textTitle;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.RichTextBox richText;
		private System.Windows.Forms.ToolStripButton toolButton_UpdateEntry;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolButton_MoveUp;
		private System.Windows.Forms.ToolStripButton toolButton_MoveDown;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton toolButton_RemoveEntry;
		private System.Windows.Forms.ToolStripButton toolButton_AddEntry;
		private System.Windows.Forms.ToolStrip toolStrip7;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
		private System.Windows.Forms.ToolStripComboBox toolCombo_Voices;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripButton toolButton_Markup;
		private System.Windows.Forms.ToolStrip toolStrip6;
		private System.Windows.Forms.ToolStripButton toolButton_Highlight;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolButton_Save;
		private System.Windows.Forms.ToolStripButton toolButton_Continuous;
		private System.Windows.Forms.ToolStripButton toolButton_Stop;
		private System.Windows.Forms.ToolStripButton toolButton_Play;
		private System.Windows.Forms.ToolStrip toolStrip5;
		private System.Windows.Forms.ToolStrip toolStrip4;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStrip toolStrip3;
		private System.Windows.Forms.DataGridViewCheckBoxColumn select;
		private System.Windows.Forms.DataGridViewCheckBoxColumn markup;
		private System.Windows.Forms.DataGridViewTextBoxColumn action;
		private System.Windows.Forms.DataGridViewTextBoxColumn status;
		private System.Windows.Forms.DataGridViewTextBoxColumn date;
		private System.Windows.Forms.DataGridViewTextBoxColumn text;
		private System.Windows.Forms.DataGridViewTextBoxColumn title;
		private System.Windows.Forms.DataGridViewImageColumn play;
		private System.Windows.Forms.DataGridViewCheckBoxColumn speak;
		private System.Windows.Forms.ToolStripContainer toolStripContainer2;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.ToolStripContainer toolStripContainer3;
		private System.Windows.Forms.DataGridView gridQue;
		private System.Windows.Forms.ToolStripContainer Container_Playlist;
		private System.Windows.Forms.SplitContainer splitter1;
	}
}
