namespace SQLAdministration
{
    using System.Windows.Forms;

    public partial class SearchF : Form
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchF));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TypeCB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SearchTB = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sQLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.kopierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyFullResultsetCommaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dbListCTLSplit = new System.Windows.Forms.Splitter();
            this.DBPNL = new System.Windows.Forms.Panel();
            this.SearchTimer = new System.Windows.Forms.Timer(this.components);
            this.ResultLV = new SortListView(this.components);
            this.dbListCTL = new SQLAdministration.DBListCTL();
            this.programmabilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.DBPNL.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(645, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Search";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.ToolTipText = "Stop";
            this.toolStripButton2.Visible = false;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 360);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(645, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.TypeCB);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.SearchTB);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(645, 60);
            this.panel1.TabIndex = 2;
            // 
            // TypeCB
            // 
            this.TypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TypeCB.FormattingEnabled = true;
            this.TypeCB.Items.AddRange(new object[] {
            "Field",
            "Datatype",
            "Table",
            "Database"});
            this.TypeCB.Location = new System.Drawing.Point(86, 33);
            this.TypeCB.Name = "TypeCB";
            this.TypeCB.Size = new System.Drawing.Size(348, 21);
            this.TypeCB.TabIndex = 3;
            this.TypeCB.SelectedIndexChanged += new System.EventHandler(this.TypeCB_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Type";
            // 
            // SearchTB
            // 
            this.SearchTB.Location = new System.Drawing.Point(86, 5);
            this.SearchTB.Name = "SearchTB";
            this.SearchTB.Size = new System.Drawing.Size(163, 20);
            this.SearchTB.TabIndex = 1;
            this.SearchTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTB_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 85);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(645, 3);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ResultLV);
            this.panel2.Controls.Add(this.dbListCTLSplit);
            this.panel2.Controls.Add(this.DBPNL);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 88);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(645, 272);
            this.panel2.TabIndex = 6;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programmabilityToolStripMenuItem,
            this.tableToolStripMenuItem,
            this.sQLToolStripMenuItem,
            this.toolStripMenuItem1,
            this.kopierToolStripMenuItem,
            this.copyToolStripMenuItem1,
            this.copyFullResultsetCommaToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(288, 142);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tableToolStripMenuItem
            // 
            this.tableToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tableToolStripMenuItem.Image")));
            this.tableToolStripMenuItem.Name = "tableToolStripMenuItem";
            this.tableToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.tableToolStripMenuItem.Text = "Table";
            this.tableToolStripMenuItem.Click += new System.EventHandler(this.tableToolStripMenuItem_Click);
            // 
            // sQLToolStripMenuItem
            // 
            this.sQLToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sQLToolStripMenuItem.Image")));
            this.sQLToolStripMenuItem.Name = "sQLToolStripMenuItem";
            this.sQLToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.sQLToolStripMenuItem.Text = "SQL";
            this.sQLToolStripMenuItem.Click += new System.EventHandler(this.sQLToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(284, 6);
            // 
            // kopierToolStripMenuItem
            // 
            this.kopierToolStripMenuItem.Name = "kopierToolStripMenuItem";
            this.kopierToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.kopierToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.kopierToolStripMenuItem.Text = "Copy";
            this.kopierToolStripMenuItem.Click += new System.EventHandler(this.kopierToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem1.Image")));
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem1.Size = new System.Drawing.Size(287, 22);
            this.copyToolStripMenuItem1.Text = "Copy full resultset (Comma)";
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem1_Click);
            // 
            // copyFullResultsetCommaToolStripMenuItem
            // 
            this.copyFullResultsetCommaToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyFullResultsetCommaToolStripMenuItem.Image")));
            this.copyFullResultsetCommaToolStripMenuItem.Name = "copyFullResultsetCommaToolStripMenuItem";
            this.copyFullResultsetCommaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.T)));
            this.copyFullResultsetCommaToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.copyFullResultsetCommaToolStripMenuItem.Text = "Copy full resultset (tab)";
            this.copyFullResultsetCommaToolStripMenuItem.Click += new System.EventHandler(this.copyFullResultsetCommaToolStripMenuItem_Click);
            // 
            // dbListCTLSplit
            // 
            this.dbListCTLSplit.Dock = System.Windows.Forms.DockStyle.Top;
            this.dbListCTLSplit.Location = new System.Drawing.Point(0, 197);
            this.dbListCTLSplit.Name = "dbListCTLSplit";
            this.dbListCTLSplit.Size = new System.Drawing.Size(645, 3);
            this.dbListCTLSplit.TabIndex = 8;
            this.dbListCTLSplit.TabStop = false;
            this.dbListCTLSplit.Visible = false;
            // 
            // DBPNL
            // 
            this.DBPNL.Controls.Add(this.dbListCTL);
            this.DBPNL.Dock = System.Windows.Forms.DockStyle.Top;
            this.DBPNL.Location = new System.Drawing.Point(0, 0);
            this.DBPNL.Name = "DBPNL";
            this.DBPNL.Size = new System.Drawing.Size(645, 197);
            this.DBPNL.TabIndex = 0;
            this.DBPNL.Visible = false;
            // 
            // SearchTimer
            // 
            this.SearchTimer.Tick += new System.EventHandler(this.SearchTimer_Tick);
            // 
            // ResultLV
            // 
            this.ResultLV.ContextMenuStrip = this.contextMenuStrip1;
            this.ResultLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ResultLV.FullRowSelect = true;
            this.ResultLV.HideSelection = false;
            this.ResultLV.Location = new System.Drawing.Point(0, 200);
            this.ResultLV.Name = "ResultLV";
            this.ResultLV.Size = new System.Drawing.Size(645, 72);
            this.ResultLV.TabIndex = 6;
            this.ResultLV.UseCompatibleStateImageBehavior = false;
            this.ResultLV.View = System.Windows.Forms.View.Details;
            // 
            // dbListCTL
            // 
            this.dbListCTL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbListCTL.Location = new System.Drawing.Point(0, 0);
            this.dbListCTL.Name = "dbListCTL";
            this.dbListCTL.ShowFullInfo = true;
            this.dbListCTL.Size = new System.Drawing.Size(645, 197);
            this.dbListCTL.TabIndex = 8;
            this.dbListCTL.Visible = false;
            // 
            // programmabilityToolStripMenuItem
            // 
            this.programmabilityToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("programmabilityToolStripMenuItem.Image")));
            this.programmabilityToolStripMenuItem.Name = "programmabilityToolStripMenuItem";
            this.programmabilityToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.programmabilityToolStripMenuItem.Text = "Programmability";
            this.programmabilityToolStripMenuItem.Click += new System.EventHandler(this.programmabilityToolStripMenuItem_Click);
            // 
            // SearchF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 382);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SearchF";
            this.Text = "SearchF";
            this.Load += new System.EventHandler(this.SearchF_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.DBPNL.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox TypeCB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox SearchTB;
        private System.Windows.Forms.Panel panel2;
        private SortListView ResultLV;
        private System.Windows.Forms.Splitter dbListCTLSplit;
        private System.Windows.Forms.Panel DBPNL;
        private SQLAdministration.DBListCTL dbListCTL;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.Timer SearchTimer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sQLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kopierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyFullResultsetCommaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem programmabilityToolStripMenuItem;
    }
}
