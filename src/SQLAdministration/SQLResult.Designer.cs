namespace SQLAdministration
{
	partial class SQLResult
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQLResult));
			this.GB = new System.Windows.Forms.GroupBox();
			this.ResultLV = new System.Windows.Forms.ListView();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitter = new System.Windows.Forms.Splitter();
			this.InfoPnl = new System.Windows.Forms.Panel();
			this.InfoGB = new System.Windows.Forms.GroupBox();
			this.InfoLV = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
			this.GB.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.InfoPnl.SuspendLayout();
			this.InfoGB.SuspendLayout();
			this.SuspendLayout();
			// 
			// GB
			// 
			this.GB.Controls.Add(this.ResultLV);
			this.GB.Controls.Add(this.splitter);
			this.GB.Controls.Add(this.InfoPnl);
			this.GB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GB.Location = new System.Drawing.Point(0, 0);
			this.GB.Name = "GB";
			this.GB.Size = new System.Drawing.Size(404, 241);
			this.GB.TabIndex = 0;
			this.GB.TabStop = false;
			this.GB.Text = " ";
			// 
			// ResultLV
			// 
			this.ResultLV.ContextMenuStrip = this.contextMenuStrip1;
			this.ResultLV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ResultLV.FullRowSelect = true;
			this.ResultLV.GridLines = true;
			this.ResultLV.HideSelection = false;
			this.ResultLV.Location = new System.Drawing.Point(3, 16);
			this.ResultLV.MultiSelect = false;
			this.ResultLV.Name = "ResultLV";
			this.ResultLV.ShowItemToolTips = true;
			this.ResultLV.Size = new System.Drawing.Size(398, 149);
			this.ResultLV.TabIndex = 1;
			this.ResultLV.UseCompatibleStateImageBehavior = false;
			this.ResultLV.View = System.Windows.Forms.View.Details;
			this.ResultLV.SelectedIndexChanged += new System.EventHandler(this.ResultLV_SelectedIndexChanged);
			this.ResultLV.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ResultLV_ColumnClick);
			this.ResultLV.MouseHover += new System.EventHandler(this.ResultLV_MouseHover);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.saveToolStripMenuItem,
			this.showInfoToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(135, 48);
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
			this.saveToolStripMenuItem.Text = "Save";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// showInfoToolStripMenuItem
			// 
			this.showInfoToolStripMenuItem.Name = "showInfoToolStripMenuItem";
			this.showInfoToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
			this.showInfoToolStripMenuItem.Text = "Show Info";
			this.showInfoToolStripMenuItem.Click += new System.EventHandler(this.showInfoToolStripMenuItem_Click);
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
			// SQLResult
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GB);
			this.Name = "SQLResult";
			this.Size = new System.Drawing.Size(404, 241);
			this.Load += new System.EventHandler(this.SQLResult_Load);
			this.GB.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.InfoPnl.ResumeLayout(false);
			this.InfoGB.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.GroupBox GB;
		private System.Windows.Forms.SaveFileDialog saveFileDlg;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.Panel InfoPnl;
		private System.Windows.Forms.GroupBox InfoGB;
		private System.Windows.Forms.ListView ResultLV;
		private System.Windows.Forms.Splitter splitter;
		private System.Windows.Forms.ListView InfoLV;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ToolStripMenuItem showInfoToolStripMenuItem;
	}
}
