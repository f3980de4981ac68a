using System.Windows.Forms;
namespace SQLAdministration
{
    partial class SQLDBResult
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQLDBResult));
            this.GB = new System.Windows.Forms.GroupBox();
            this.DataGV = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.showFieddataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyFullResultsetCommaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.showInExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitter = new System.Windows.Forms.Splitter();
            this.InfoPnl = new System.Windows.Forms.Panel();
            this.InfoGB = new System.Windows.Forms.GroupBox();
            this.InfoLV = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.goToColumnByNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.GB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGV)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.InfoPnl.SuspendLayout();
            this.InfoGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB
            // 
            this.GB.Controls.Add(this.DataGV);
            this.GB.Controls.Add(this.splitter);
            this.GB.Controls.Add(this.InfoPnl);
            this.GB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GB.Location = new System.Drawing.Point(0, 0);
            this.GB.Name = "GB";
            this.GB.Size = new System.Drawing.Size(404, 241);
            this.GB.TabIndex = 0;
            this.GB.TabStop = false;
            this.GB.Text = " ";
            this.GB.MouseHover += new System.EventHandler(this.GB_MouseHover);
            // 
            // DataGV
            // 
            this.DataGV.AllowUserToAddRows = false;
            this.DataGV.AllowUserToDeleteRows = false;
            this.DataGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGV.ContextMenuStrip = this.contextMenuStrip1;
            this.DataGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGV.Location = new System.Drawing.Point(3, 16);
            this.DataGV.Name = "DataGV";
            this.DataGV.ReadOnly = true;
            this.DataGV.RowTemplate.Height = 18;
            this.DataGV.Size = new System.Drawing.Size(398, 149);
            this.DataGV.TabIndex = 2;
            this.DataGV.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.DataGV_SortCompare_1);
            this.DataGV.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGV_CellEnter);
            this.DataGV.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGV_ColumnHeaderMouseClick);
            this.DataGV.MouseHover += new System.EventHandler(this.DataGV_MouseHover);
            this.DataGV.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGV_CellEnter);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.showInfoToolStripMenuItem,
            this.toolStripMenuItem4,
            this.goToColumnToolStripMenuItem,
            this.goToColumnByNameToolStripMenuItem,
            this.toolStripMenuItem1,
            this.showFieddataToolStripMenuItem,
            this.toolStripMenuItem2,
            this.copyToolStripMenuItem1,
            this.copyFullResultsetCommaToolStripMenuItem,
            this.toolStripMenuItem3,
            this.showInExcelToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(288, 226);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // showInfoToolStripMenuItem
            // 
            this.showInfoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("showInfoToolStripMenuItem.Image")));
            this.showInfoToolStripMenuItem.Name = "showInfoToolStripMenuItem";
            this.showInfoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.showInfoToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.showInfoToolStripMenuItem.Text = "Show info";
            this.showInfoToolStripMenuItem.Click += new System.EventHandler(this.showInfoToolStripMenuItem_Click);
            // 
            // goToColumnToolStripMenuItem
            // 
            this.goToColumnToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("goToColumnToolStripMenuItem.Image")));
            this.goToColumnToolStripMenuItem.Name = "goToColumnToolStripMenuItem";
            this.goToColumnToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.goToColumnToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.goToColumnToolStripMenuItem.Text = "Go to column";
            this.goToColumnToolStripMenuItem.Click += new System.EventHandler(this.goToColumnToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(284, 6);
            // 
            // showFieddataToolStripMenuItem
            // 
            this.showFieddataToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("showFieddataToolStripMenuItem.Image")));
            this.showFieddataToolStripMenuItem.Name = "showFieddataToolStripMenuItem";
            this.showFieddataToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.showFieddataToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.showFieddataToolStripMenuItem.Text = "Show fielddata";
            this.showFieddataToolStripMenuItem.Click += new System.EventHandler(this.showFieddataToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(284, 6);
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
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(284, 6);
            this.toolStripMenuItem3.Visible = false;
            // 
            // showInExcelToolStripMenuItem
            // 
            this.showInExcelToolStripMenuItem.Name = "showInExcelToolStripMenuItem";
            this.showInExcelToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.showInExcelToolStripMenuItem.Text = "Show In Excel";
            this.showInExcelToolStripMenuItem.Visible = false;
            this.showInExcelToolStripMenuItem.Click += new System.EventHandler(this.showInExcelToolStripMenuItem_Click);
            // 
            // splitter
            // 
            this.splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter.Location = new System.Drawing.Point(3, 165);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(398, 3);
            this.splitter.TabIndex = 1;
            this.splitter.TabStop = false;
            // 
            // InfoPnl
            // 
            this.InfoPnl.Controls.Add(this.InfoGB);
            this.InfoPnl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.InfoPnl.Location = new System.Drawing.Point(3, 168);
            this.InfoPnl.Name = "InfoPnl";
            this.InfoPnl.Size = new System.Drawing.Size(398, 70);
            this.InfoPnl.TabIndex = 0;
            this.InfoPnl.Visible = false;
            // 
            // InfoGB
            // 
            this.InfoGB.Controls.Add(this.InfoLV);
            this.InfoGB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoGB.Location = new System.Drawing.Point(0, 0);
            this.InfoGB.Name = "InfoGB";
            this.InfoGB.Size = new System.Drawing.Size(398, 70);
            this.InfoGB.TabIndex = 0;
            this.InfoGB.TabStop = false;
            this.InfoGB.Text = "Info";
            // 
            // InfoLV
            // 
            this.InfoLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.InfoLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoLV.FullRowSelect = true;
            this.InfoLV.HideSelection = false;
            this.InfoLV.Location = new System.Drawing.Point(3, 16);
            this.InfoLV.Name = "InfoLV";
            this.InfoLV.Size = new System.Drawing.Size(392, 51);
            this.InfoLV.TabIndex = 0;
            this.InfoLV.UseCompatibleStateImageBehavior = false;
            this.InfoLV.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 150;
            // 
            // saveFileDlg
            // 
            this.saveFileDlg.DefaultExt = "txt";
            this.saveFileDlg.Filter = "Text files|*.txt|All files|*.*";
            this.saveFileDlg.RestoreDirectory = true;
            this.saveFileDlg.Title = "Save file...";
            // 
            // timer1
            // 
            this.timer1.Interval = 400;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 400;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // goToColumnByNameToolStripMenuItem
            // 
            this.goToColumnByNameToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("goToColumnByNameToolStripMenuItem.Image")));
            this.goToColumnByNameToolStripMenuItem.Name = "goToColumnByNameToolStripMenuItem";
            this.goToColumnByNameToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.G)));
            this.goToColumnByNameToolStripMenuItem.Size = new System.Drawing.Size(287, 22);
            this.goToColumnByNameToolStripMenuItem.Text = "Go to column by name";
            this.goToColumnByNameToolStripMenuItem.Click += new System.EventHandler(this.goToColumnByNameToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(284, 6);
            // 
            // SQLDBResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GB);
            this.Name = "SQLDBResult";
            this.Size = new System.Drawing.Size(404, 241);
            this.Load += new System.EventHandler(this.SQLDBResult_Load);
            this.GB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGV)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.InfoPnl.ResumeLayout(false);
            this.InfoGB.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GB;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.Panel InfoPnl;
        private System.Windows.Forms.GroupBox InfoGB;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.ListView InfoLV;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ToolStripMenuItem showInfoToolStripMenuItem;
        private DataGridView DataGV;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem showFieddataToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem copyToolStripMenuItem1;
        private ToolStripMenuItem copyFullResultsetCommaToolStripMenuItem;
        private Timer timer1;

        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem showInExcelToolStripMenuItem;
        private ToolStripMenuItem goToColumnToolStripMenuItem;
        private Timer timer2;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem goToColumnByNameToolStripMenuItem;

    }
}
