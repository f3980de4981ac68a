namespace SQLAdministration {
    partial class DBListCTL {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBListCTL));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Serverlbl = new System.Windows.Forms.ToolStripLabel();
            this.ServerCB = new System.Windows.Forms.ToolStripComboBox();
            this.ConnectBtn = new System.Windows.Forms.ToolStripButton();
            this.DBLV = new System.Windows.Forms.ListView();
            this.DatabaseClm = new System.Windows.Forms.ColumnHeader();
            this.OwnerClm = new System.Windows.Forms.ColumnHeader();
            this.CreatedClm = new System.Windows.Forms.ColumnHeader();
            this.FollowupClm = new System.Windows.Forms.ColumnHeader();
            this.Infolm = new System.Windows.Forms.ColumnHeader();
            this.DataClm = new System.Windows.Forms.ColumnHeader();
            this.LogClm = new System.Windows.Forms.ColumnHeader();
            this.DBCreatedClm = new System.Windows.Forms.ColumnHeader();
            this.DBLevelClm = new System.Windows.Forms.ColumnHeader();
            this.FilenameClm = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Serverlbl,
            this.ServerCB,
            this.ConnectBtn});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(503, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // Serverlbl
            // 
            this.Serverlbl.Name = "Serverlbl";
            this.Serverlbl.Size = new System.Drawing.Size(39, 22);
            this.Serverlbl.Text = "Server";
            // 
            // ServerCB
            // 
            this.ServerCB.Name = "ServerCB";
            this.ServerCB.Size = new System.Drawing.Size(121, 25);
            this.ServerCB.SelectedIndexChanged += new System.EventHandler(this.ConnectBtn_Click);
            // 
            // ConnectBtn
            // 
            this.ConnectBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ConnectBtn.Image = ((System.Drawing.Image)(resources.GetObject("ConnectBtn.Image")));
            this.ConnectBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ConnectBtn.Name = "ConnectBtn";
            this.ConnectBtn.Size = new System.Drawing.Size(23, 22);
            this.ConnectBtn.Text = "Connect";
            this.ConnectBtn.Click += new System.EventHandler(this.ConnectBtn_Click);
            // 
            // DBLV
            // 
            this.DBLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DatabaseClm,
            this.OwnerClm,
            this.CreatedClm,
            this.FollowupClm,
            this.Infolm,
            this.DataClm,
            this.LogClm,
            this.DBCreatedClm,
            this.DBLevelClm,
            this.FilenameClm,
            this.columnHeader1});
            this.DBLV.ContextMenuStrip = this.contextMenuStrip1;
            this.DBLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBLV.FullRowSelect = true;
            this.DBLV.HideSelection = false;
            this.DBLV.Location = new System.Drawing.Point(0, 25);
            this.DBLV.Name = "DBLV";
            this.DBLV.Size = new System.Drawing.Size(503, 257);
            this.DBLV.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.DBLV.TabIndex = 5;
            this.DBLV.UseCompatibleStateImageBehavior = false;
            this.DBLV.View = System.Windows.Forms.View.Details;
            this.DBLV.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.DBLV_ColumnClick);
            this.DBLV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DBLV_KeyDown);
            // 
            // DatabaseClm
            // 
            this.DatabaseClm.Tag = "1";
            this.DatabaseClm.Text = "Database";
            this.DatabaseClm.Width = 150;
            // 
            // OwnerClm
            // 
            this.OwnerClm.Tag = "1";
            this.OwnerClm.Text = "Owner";
            this.OwnerClm.Width = 100;
            // 
            // CreatedClm
            // 
            this.CreatedClm.Tag = "2";
            this.CreatedClm.Text = "Created";
            this.CreatedClm.Width = 80;
            // 
            // FollowupClm
            // 
            this.FollowupClm.Tag = "2";
            this.FollowupClm.Text = "Follow up";
            this.FollowupClm.Width = 80;
            // 
            // Infolm
            // 
            this.Infolm.Tag = "1";
            this.Infolm.Text = "Info";
            this.Infolm.Width = 150;
            // 
            // DataClm
            // 
            this.DataClm.Tag = "3";
            this.DataClm.Text = "Data (MB)";
            this.DataClm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DataClm.Width = 100;
            // 
            // LogClm
            // 
            this.LogClm.Tag = "3";
            this.LogClm.Text = "Log (MB)";
            this.LogClm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.LogClm.Width = 100;
            // 
            // DBCreatedClm
            // 
            this.DBCreatedClm.Tag = "2";
            this.DBCreatedClm.Text = "DBCreated";
            this.DBCreatedClm.Width = 75;
            // 
            // DBLevelClm
            // 
            this.DBLevelClm.Tag = "3";
            this.DBLevelClm.Text = "DBLevel";
            // 
            // FilenameClm
            // 
            this.FilenameClm.Tag = "1";
            this.FilenameClm.Text = "Filename";
            this.FilenameClm.Width = 300;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "User #";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showAllToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 26);
            // 
            // showAllToolStripMenuItem
            // 
            this.showAllToolStripMenuItem.CheckOnClick = true;
            this.showAllToolStripMenuItem.Name = "showAllToolStripMenuItem";
            this.showAllToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.showAllToolStripMenuItem.Text = "Show all";
            this.showAllToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showAllToolStripMenuItem_CheckedChanged);
            // 
            // DBListCTL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DBLV);
            this.Controls.Add(this.toolStrip1);
            this.Name = "DBListCTL";
            this.Size = new System.Drawing.Size(503, 282);
            this.Load += new System.EventHandler(this.DBListCTL_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel Serverlbl;
        private System.Windows.Forms.ToolStripComboBox ServerCB;
        private System.Windows.Forms.ToolStripButton ConnectBtn;
        private System.Windows.Forms.ListView DBLV;
        private System.Windows.Forms.ColumnHeader DatabaseClm;
        private System.Windows.Forms.ColumnHeader OwnerClm;
        private System.Windows.Forms.ColumnHeader CreatedClm;
        private System.Windows.Forms.ColumnHeader FollowupClm;
        private System.Windows.Forms.ColumnHeader Infolm;
        private System.Windows.Forms.ColumnHeader DataClm;
        private System.Windows.Forms.ColumnHeader LogClm;
        private System.Windows.Forms.ColumnHeader DBCreatedClm;
        private System.Windows.Forms.ColumnHeader DBLevelClm;
        private System.Windows.Forms.ColumnHeader FilenameClm;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem showAllToolStripMenuItem;
    }
}
