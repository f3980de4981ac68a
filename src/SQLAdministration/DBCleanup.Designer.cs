namespace SQLAdministration
{
    partial class DBCleanup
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Shrinkbtn = new System.Windows.Forms.ToolStripButton();
            this.Truncatebtn = new System.Windows.Forms.ToolStripButton();
            this.RemoveLogbtn = new System.Windows.Forms.ToolStripButton();
            this.ReIndexbtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.UserSQLCB = new System.Windows.Forms.ToolStripComboBox();
            this.RunSQLbtn = new System.Windows.Forms.ToolStripButton();
            this.EditSQLbtn = new System.Windows.Forms.ToolStripButton();
            this.dbListCTL1 = new SQLAdministration.DBListCTL();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ResultLV = new System.Windows.Forms.ListView();
            this.ServerClm = new System.Windows.Forms.ColumnHeader();
            this.DatabaseClm = new System.Windows.Forms.ColumnHeader();
            this.ActionClm = new System.Windows.Forms.ColumnHeader();
            this.ResultClm = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Shrinkbtn,
            this.Truncatebtn,
            this.RemoveLogbtn,
            this.ReIndexbtn,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.UserSQLCB,
            this.RunSQLbtn,
            this.EditSQLbtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(775, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Shrinkbtn
            // 
            this.Shrinkbtn.Name = "Shrinkbtn";
            this.Shrinkbtn.Text = "Shrink";
            this.Shrinkbtn.Click += new System.EventHandler(this.Shrinkbtn_Click);
            // 
            // Truncatebtn
            // 
            this.Truncatebtn.Name = "Truncatebtn";
            this.Truncatebtn.Text = "Truncate log";
            this.Truncatebtn.Click += new System.EventHandler(this.Truncatebtn_Click);
            // 
            // RemoveLogbtn
            // 
            this.RemoveLogbtn.Name = "RemoveLogbtn";
            this.RemoveLogbtn.Text = "Remove log file";
            this.RemoveLogbtn.Click += new System.EventHandler(this.RemoveLogbtn_Click);
            // 
            // ReIndexbtn
            // 
            this.ReIndexbtn.Name = "ReIndexbtn";
            this.ReIndexbtn.Text = "Reindex";
            this.ReIndexbtn.Click += new System.EventHandler(this.ReIndexbtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "User SQL";
            // 
            // UserSQLCB
            // 
            this.UserSQLCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserSQLCB.Name = "UserSQLCB";
            this.UserSQLCB.Size = new System.Drawing.Size(160, 25);
            // 
            // RunSQLbtn
            // 
            this.RunSQLbtn.Name = "RunSQLbtn";
            this.RunSQLbtn.Text = "Run";
            this.RunSQLbtn.Click += new System.EventHandler(this.RunSQLbtn_Click);
            // 
            // EditSQLbtn
            // 
            this.EditSQLbtn.Name = "EditSQLbtn";
            this.EditSQLbtn.Text = "Edit";
            this.EditSQLbtn.Click += new System.EventHandler(this.EditSQLbtn_Click);
            // 
            // dbListCTL1
            // 
            this.dbListCTL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbListCTL1.Location = new System.Drawing.Point(0, 25);
            this.dbListCTL1.Name = "dbListCTL1";
            this.dbListCTL1.RefreshServer = true;
            this.dbListCTL1.ShowFullInfo = true;
            this.dbListCTL1.Size = new System.Drawing.Size(775, 254);
            this.dbListCTL1.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 279);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(775, 3);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // ResultLV
            // 
            this.ResultLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ServerClm,
            this.DatabaseClm,
            this.ActionClm,
            this.ResultClm});
            this.ResultLV.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ResultLV.FullRowSelect = true;
            this.ResultLV.Location = new System.Drawing.Point(0, 282);
            this.ResultLV.Name = "ResultLV";
            this.ResultLV.Size = new System.Drawing.Size(775, 150);
            this.ResultLV.TabIndex = 3;
            this.ResultLV.UseCompatibleStateImageBehavior = false;
            this.ResultLV.View = System.Windows.Forms.View.Details;
            // 
            // ServerClm
            // 
            this.ServerClm.Text = "Server";
            this.ServerClm.Width = 120;
            // 
            // DatabaseClm
            // 
            this.DatabaseClm.Text = "Database";
            this.DatabaseClm.Width = 150;
            // 
            // ActionClm
            // 
            this.ActionClm.Text = "Action";
            this.ActionClm.Width = 150;
            // 
            // ResultClm
            // 
            this.ResultClm.Text = "Result";
            this.ResultClm.Width = 330;
            // 
            // DBCleanup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 432);
            this.Controls.Add(this.dbListCTL1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ResultLV);
            this.Controls.Add(this.toolStrip1);
            this.Name = "DBCleanup";
            this.Text = "Database maintenance";
            this.Load += new System.EventHandler(this.DBCleanup_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton Shrinkbtn;
        private System.Windows.Forms.ToolStripButton Truncatebtn;
        private System.Windows.Forms.ToolStripButton RemoveLogbtn;
        private System.Windows.Forms.ToolStripButton ReIndexbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox UserSQLCB;
        private System.Windows.Forms.ToolStripButton RunSQLbtn;
        private System.Windows.Forms.ToolStripButton EditSQLbtn;
        private SQLAdministration.DBListCTL dbListCTL1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ListView ResultLV;
        private System.Windows.Forms.ColumnHeader ServerClm;
        private System.Windows.Forms.ColumnHeader DatabaseClm;
        private System.Windows.Forms.ColumnHeader ActionClm;
        private System.Windows.Forms.ColumnHeader ResultClm;
    }
}
