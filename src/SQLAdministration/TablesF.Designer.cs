namespace SQLAdministration
{
   partial class TablesF
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
            components.Dispose();
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.statusStrip1 = new System.Windows.Forms.StatusStrip();
         this.Statuslbl = new System.Windows.Forms.ToolStripStatusLabel();
         this.toolStrip1 = new System.Windows.Forms.ToolStrip();
         this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
         this.ServerCB = new System.Windows.Forms.ToolStripComboBox();
         this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
         this.DBCB = new System.Windows.Forms.ToolStripComboBox();
         this.Refreshbtn = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
         this.filtertb = new System.Windows.Forms.ToolStripTextBox();
         this.splitContainer1 = new System.Windows.Forms.SplitContainer();
         this.TablesLV = new SQLAdministration.SortListView(this.components);
         this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
         this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.reIndexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.sQLWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.tabControl1 = new System.Windows.Forms.TabControl();
         this.Fieldstab = new System.Windows.Forms.TabPage();
         this.FieldsLV = new System.Windows.Forms.ListView();
         this.Nameclm = new System.Windows.Forms.ColumnHeader();
         this.UserTypeclm = new System.Windows.Forms.ColumnHeader();
         this.BaseTypeclm = new System.Windows.Forms.ColumnHeader();
         this.Lengthclm = new System.Windows.Forms.ColumnHeader();
         this.Triggerstab = new System.Windows.Forms.TabPage();
         this.triggertb = new System.Windows.Forms.TextBox();
         this.splitter1 = new System.Windows.Forms.Splitter();
         this.TriggersLV = new System.Windows.Forms.ListView();
         this.Triggerclm = new System.Windows.Forms.ColumnHeader();
         this.Datatab = new System.Windows.Forms.TabPage();
         this.DataResult = new SQLAdministration.SQLResult();
         this.infotimer = new System.Windows.Forms.Timer(this.components);
         this.statusStrip1.SuspendLayout();
         this.toolStrip1.SuspendLayout();
         this.splitContainer1.Panel1.SuspendLayout();
         this.splitContainer1.Panel2.SuspendLayout();
         this.splitContainer1.SuspendLayout();
         this.contextMenuStrip1.SuspendLayout();
         this.tabControl1.SuspendLayout();
         this.Fieldstab.SuspendLayout();
         this.Triggerstab.SuspendLayout();
         this.Datatab.SuspendLayout();
         this.SuspendLayout();
         // 
         // statusStrip1
         // 
         this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Statuslbl});
         this.statusStrip1.Location = new System.Drawing.Point(0, 410);
         this.statusStrip1.Name = "statusStrip1";
         this.statusStrip1.Size = new System.Drawing.Size(775, 22);
         this.statusStrip1.TabIndex = 0;
         this.statusStrip1.Text = "statusStrip1";
         // 
         // Statuslbl
         // 
         this.Statuslbl.Name = "Statuslbl";
         this.Statuslbl.Size = new System.Drawing.Size(10, 17);
         this.Statuslbl.Text = " ";
         this.Statuslbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // toolStrip1
         // 
         this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.ServerCB,
            this.toolStripLabel2,
            this.DBCB,
            this.Refreshbtn,
            this.toolStripSeparator2,
            this.toolStripLabel3,
            this.filtertb});
         this.toolStrip1.Location = new System.Drawing.Point(0, 0);
         this.toolStrip1.Name = "toolStrip1";
         this.toolStrip1.Size = new System.Drawing.Size(775, 25);
         this.toolStrip1.TabIndex = 1;
         this.toolStrip1.Text = "toolStrip1";
         // 
         // toolStripLabel1
         // 
         this.toolStripLabel1.Name = "toolStripLabel1";
         this.toolStripLabel1.Size = new System.Drawing.Size(39, 22);
         this.toolStripLabel1.Text = "Server";
         // 
         // ServerCB
         // 
         this.ServerCB.Name = "ServerCB";
         this.ServerCB.Size = new System.Drawing.Size(121, 25);
         this.ServerCB.SelectedIndexChanged += new System.EventHandler(this.ServerCB_SelectedIndexChanged);
         // 
         // toolStripLabel2
         // 
         this.toolStripLabel2.Name = "toolStripLabel2";
         this.toolStripLabel2.Size = new System.Drawing.Size(53, 22);
         this.toolStripLabel2.Text = "Database";
         // 
         // DBCB
         // 
         this.DBCB.Name = "DBCB";
         this.DBCB.Size = new System.Drawing.Size(121, 25);
         // 
         // Refreshbtn
         // 
         this.Refreshbtn.Name = "Refreshbtn";
         this.Refreshbtn.Size = new System.Drawing.Size(50, 22);
         this.Refreshbtn.Text = "Refresh";
         this.Refreshbtn.ToolTipText = "Refresh";
         this.Refreshbtn.Click += new System.EventHandler(this.Refreshbtn_Click);
         // 
         // toolStripSeparator2
         // 
         this.toolStripSeparator2.Name = "toolStripSeparator2";
         this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
         // 
         // toolStripLabel3
         // 
         this.toolStripLabel3.Name = "toolStripLabel3";
         this.toolStripLabel3.Size = new System.Drawing.Size(52, 22);
         this.toolStripLabel3.Text = "Table filter";
         // 
         // filtertb
         // 
         this.filtertb.Name = "filtertb";
         this.filtertb.TextBox.MinimumSize = new System.Drawing.Size(100, 0); // Mono lays a ToolStripTextBox out 0 wide
         this.filtertb.Size = new System.Drawing.Size(100, 25);
         this.filtertb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filtertb_KeyDown);
         // 
         // splitContainer1
         // 
         this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.splitContainer1.Location = new System.Drawing.Point(0, 25);
         this.splitContainer1.Name = "splitContainer1";
         // 
         // splitContainer1.Panel1
         // 
         this.splitContainer1.Panel1.Controls.Add(this.TablesLV);
         // 
         // splitContainer1.Panel2
         // 
         this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
         this.splitContainer1.Size = new System.Drawing.Size(775, 385);
         this.splitContainer1.SplitterDistance = 229;
         this.splitContainer1.TabIndex = 2;
         // 
         // TablesLV
         // 
         this.TablesLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
         this.TablesLV.ContextMenuStrip = this.contextMenuStrip1;
         this.TablesLV.Dock = System.Windows.Forms.DockStyle.Fill;
         this.TablesLV.FullRowSelect = true;
         this.TablesLV.HideSelection = false;
         this.TablesLV.Location = new System.Drawing.Point(0, 0);
         this.TablesLV.MultiSelect = false;
         this.TablesLV.Name = "TablesLV";
         this.TablesLV.Size = new System.Drawing.Size(229, 385);
         this.TablesLV.TabIndex = 0;
         this.TablesLV.UseCompatibleStateImageBehavior = false;
         this.TablesLV.View = System.Windows.Forms.View.Details;
         this.TablesLV.SelectedIndexChanged += new System.EventHandler(this.TablesLV_SelectedIndexChanged);
         // 
         // columnHeader1
         // 
         this.columnHeader1.Tag = "0";
         this.columnHeader1.Text = "Table";
         this.columnHeader1.Width = 200;
         // 
         // contextMenuStrip1
         // 
         this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reIndexToolStripMenuItem,
            this.sQLWindowToolStripMenuItem});
         this.contextMenuStrip1.Name = "contextMenuStrip1";
         this.contextMenuStrip1.Size = new System.Drawing.Size(140, 48);
         // 
         // reIndexToolStripMenuItem
         // 
         this.reIndexToolStripMenuItem.Name = "reIndexToolStripMenuItem";
         this.reIndexToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
         this.reIndexToolStripMenuItem.Text = "Reindex";
         this.reIndexToolStripMenuItem.Click += new System.EventHandler(this.reIndexToolStripMenuItem_Click);
         // 
         // sQLWindowToolStripMenuItem
         // 
         this.sQLWindowToolStripMenuItem.Name = "sQLWindowToolStripMenuItem";
         this.sQLWindowToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
         this.sQLWindowToolStripMenuItem.Text = "SQL window";
         this.sQLWindowToolStripMenuItem.Click += new System.EventHandler(this.sQLWindowToolStripMenuItem_Click);
         // 
         // tabControl1
         // 
         this.tabControl1.Controls.Add(this.Fieldstab);
         this.tabControl1.Controls.Add(this.Triggerstab);
         this.tabControl1.Controls.Add(this.Datatab);
         this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tabControl1.Location = new System.Drawing.Point(0, 0);
         this.tabControl1.Name = "tabControl1";
         this.tabControl1.SelectedIndex = 0;
         this.tabControl1.Size = new System.Drawing.Size(542, 385);
         this.tabControl1.TabIndex = 0;
         this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
         // 
         // Fieldstab
         // 
         this.Fieldstab.Controls.Add(this.FieldsLV);
         this.Fieldstab.Location = new System.Drawing.Point(4, 22);
         this.Fieldstab.Name = "Fieldstab";
         this.Fieldstab.Padding = new System.Windows.Forms.Padding(3);
         this.Fieldstab.Size = new System.Drawing.Size(534, 359);
         this.Fieldstab.TabIndex = 0;
         this.Fieldstab.Text = "Fields";
         this.Fieldstab.UseVisualStyleBackColor = true;
         // 
         // FieldsLV
         // 
         this.FieldsLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Nameclm,
            this.UserTypeclm,
            this.BaseTypeclm,
            this.Lengthclm});
         this.FieldsLV.Dock = System.Windows.Forms.DockStyle.Fill;
         this.FieldsLV.FullRowSelect = true;
         this.FieldsLV.HideSelection = false;
         this.FieldsLV.Location = new System.Drawing.Point(3, 3);
         this.FieldsLV.Name = "FieldsLV";
         this.FieldsLV.Size = new System.Drawing.Size(528, 353);
         this.FieldsLV.TabIndex = 0;
         this.FieldsLV.UseCompatibleStateImageBehavior = false;
         this.FieldsLV.View = System.Windows.Forms.View.Details;
         // 
         // Nameclm
         // 
         this.Nameclm.Text = "Name";
         this.Nameclm.Width = 200;
         // 
         // UserTypeclm
         // 
         this.UserTypeclm.Text = "User type";
         this.UserTypeclm.Width = 120;
         // 
         // BaseTypeclm
         // 
         this.BaseTypeclm.Text = "Base type";
         this.BaseTypeclm.Width = 120;
         // 
         // Lengthclm
         // 
         this.Lengthclm.Text = "Length";
         this.Lengthclm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.Lengthclm.Width = 60;
         // 
         // Triggerstab
         // 
         this.Triggerstab.Controls.Add(this.triggertb);
         this.Triggerstab.Controls.Add(this.splitter1);
         this.Triggerstab.Controls.Add(this.TriggersLV);
         this.Triggerstab.Location = new System.Drawing.Point(4, 22);
         this.Triggerstab.Name = "Triggerstab";
         this.Triggerstab.Padding = new System.Windows.Forms.Padding(3);
         this.Triggerstab.Size = new System.Drawing.Size(534, 359);
         this.Triggerstab.TabIndex = 1;
         this.Triggerstab.Text = "Triggers";
         this.Triggerstab.UseVisualStyleBackColor = true;
         // 
         // triggertb
         // 
         this.triggertb.Dock = System.Windows.Forms.DockStyle.Fill;
         this.triggertb.Location = new System.Drawing.Point(3, 126);
         this.triggertb.Multiline = true;
         this.triggertb.Name = "triggertb";
         this.triggertb.ReadOnly = true;
         this.triggertb.ScrollBars = System.Windows.Forms.ScrollBars.Both;
         this.triggertb.Size = new System.Drawing.Size(528, 230);
         this.triggertb.TabIndex = 2;
         // 
         // splitter1
         // 
         this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
         this.splitter1.Location = new System.Drawing.Point(3, 123);
         this.splitter1.Name = "splitter1";
         this.splitter1.Size = new System.Drawing.Size(528, 3);
         this.splitter1.TabIndex = 1;
         this.splitter1.TabStop = false;
         // 
         // TriggersLV
         // 
         this.TriggersLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Triggerclm});
         this.TriggersLV.Dock = System.Windows.Forms.DockStyle.Top;
         this.TriggersLV.FullRowSelect = true;
         this.TriggersLV.HideSelection = false;
         this.TriggersLV.Location = new System.Drawing.Point(3, 3);
         this.TriggersLV.MultiSelect = false;
         this.TriggersLV.Name = "TriggersLV";
         this.TriggersLV.Size = new System.Drawing.Size(528, 120);
         this.TriggersLV.TabIndex = 0;
         this.TriggersLV.UseCompatibleStateImageBehavior = false;
         this.TriggersLV.View = System.Windows.Forms.View.Details;
         this.TriggersLV.SelectedIndexChanged += new System.EventHandler(this.TriggersLV_SelectedIndexChanged);
         // 
         // Triggerclm
         // 
         this.Triggerclm.Text = "Trigger";
         this.Triggerclm.Width = 300;
         // 
         // Datatab
         // 
         this.Datatab.Controls.Add(this.DataResult);
         this.Datatab.Location = new System.Drawing.Point(4, 22);
         this.Datatab.Name = "Datatab";
         this.Datatab.Padding = new System.Windows.Forms.Padding(3);
         this.Datatab.Size = new System.Drawing.Size(534, 359);
         this.Datatab.TabIndex = 2;
         this.Datatab.Text = "Data";
         this.Datatab.UseVisualStyleBackColor = true;
         // 
         // DataResult
         // 
         this.DataResult.Dock = System.Windows.Forms.DockStyle.Fill;
         this.DataResult.Location = new System.Drawing.Point(3, 3);
         this.DataResult.Name = "DataResult";
         this.DataResult.Size = new System.Drawing.Size(528, 353);
         this.DataResult.TabIndex = 0;
         // 
         // infotimer
         // 
         this.infotimer.Enabled = true;
         this.infotimer.Interval = 1000;
         this.infotimer.Tick += new System.EventHandler(this.infotimer_Tick);
         // 
         // TablesF
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(775, 432);
         this.Controls.Add(this.splitContainer1);
         this.Controls.Add(this.toolStrip1);
         this.Controls.Add(this.statusStrip1);
         this.Name = "TablesF";
         this.Text = "Tables";
         this.Load += new System.EventHandler(this.TablesF_Load);
         this.statusStrip1.ResumeLayout(false);
         this.statusStrip1.PerformLayout();
         this.toolStrip1.ResumeLayout(false);
         this.toolStrip1.PerformLayout();
         this.splitContainer1.Panel1.ResumeLayout(false);
         this.splitContainer1.Panel2.ResumeLayout(false);
         this.splitContainer1.ResumeLayout(false);
         this.contextMenuStrip1.ResumeLayout(false);
         this.tabControl1.ResumeLayout(false);
         this.Fieldstab.ResumeLayout(false);
         this.Triggerstab.ResumeLayout(false);
         this.Triggerstab.PerformLayout();
         this.Datatab.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      private System.Windows.Forms.StatusStrip statusStrip1;
      private System.Windows.Forms.ToolStripStatusLabel Statuslbl;
      private System.Windows.Forms.ToolStrip toolStrip1;
      private System.Windows.Forms.ToolStripLabel toolStripLabel1;
      private System.Windows.Forms.ToolStripComboBox ServerCB;
      private System.Windows.Forms.ToolStripLabel toolStripLabel2;
      private System.Windows.Forms.ToolStripComboBox DBCB;
      private System.Windows.Forms.ToolStripButton Refreshbtn;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.ToolStripLabel toolStripLabel3;
      private System.Windows.Forms.ToolStripTextBox filtertb;
      private System.Windows.Forms.SplitContainer splitContainer1;
      private SortListView TablesLV;
      private System.Windows.Forms.ColumnHeader columnHeader1;
      private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
      private System.Windows.Forms.ToolStripMenuItem reIndexToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem sQLWindowToolStripMenuItem;
      private System.Windows.Forms.TabControl tabControl1;
      private System.Windows.Forms.TabPage Fieldstab;
      private System.Windows.Forms.ListView FieldsLV;
      private System.Windows.Forms.ColumnHeader Nameclm;
      private System.Windows.Forms.ColumnHeader UserTypeclm;
      private System.Windows.Forms.ColumnHeader BaseTypeclm;
      private System.Windows.Forms.ColumnHeader Lengthclm;
      private System.Windows.Forms.TabPage Triggerstab;
      private System.Windows.Forms.TextBox triggertb;
      private System.Windows.Forms.Splitter splitter1;
      private System.Windows.Forms.ListView TriggersLV;
      private System.Windows.Forms.ColumnHeader Triggerclm;
      private System.Windows.Forms.TabPage Datatab;
      private SQLResult DataResult;
      private System.Windows.Forms.Timer infotimer;
   }
}
