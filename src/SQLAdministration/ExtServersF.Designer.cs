namespace SQLAdministration
{
    partial class ExtServersF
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
            this.Refreshbtn = new System.Windows.Forms.ToolStripButton();
            this.ServersLV = new System.Windows.Forms.ListView();
            this.ServerClm = new System.Windows.Forms.ColumnHeader();
            this.PingClm = new System.Windows.Forms.ColumnHeader();
            this.ConnectionClm = new System.Windows.Forms.ColumnHeader();
            this.DatabasesClm = new System.Windows.Forms.ColumnHeader();
            this.UsersClm = new System.Windows.Forms.ColumnHeader();
            this.DrivesClm = new System.Windows.Forms.ColumnHeader();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.InfoTB = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Refreshbtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(775, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // Refreshbtn
            // 
            this.Refreshbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Refreshbtn.Name = "Refreshbtn";
            this.Refreshbtn.Text = "Refresh";
            this.Refreshbtn.Click += new System.EventHandler(this.Refreshbtn_Click);
            // 
            // ServersLV
            // 
            this.ServersLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ServerClm,
            this.PingClm,
            this.ConnectionClm,
            this.DatabasesClm,
            this.UsersClm,
            this.DrivesClm});
            this.ServersLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ServersLV.FullRowSelect = true;
            this.ServersLV.HideSelection = false;
            this.ServersLV.MultiSelect = false;
            this.ServersLV.Name = "ServersLV";
            this.ServersLV.TabIndex = 1;
            this.ServersLV.UseCompatibleStateImageBehavior = false;
            this.ServersLV.View = System.Windows.Forms.View.Details;
            this.ServersLV.SelectedIndexChanged += new System.EventHandler(this.ServersLV_SelectedIndexChanged);
            // 
            // ServerClm
            // 
            this.ServerClm.Text = "Server";
            this.ServerClm.Width = 180;
            // 
            // PingClm
            // 
            this.PingClm.Text = "Ping";
            this.PingClm.Width = 50;
            // 
            // ConnectionClm
            // 
            this.ConnectionClm.Text = "Connection";
            this.ConnectionClm.Width = 80;
            // 
            // DatabasesClm
            // 
            this.DatabasesClm.Text = "Databases";
            this.DatabasesClm.Width = 70;
            // 
            // UsersClm
            // 
            this.UsersClm.Text = "Users";
            this.UsersClm.Width = 50;
            // 
            // DrivesClm
            // 
            this.DrivesClm.Text = "Drives (free MB)";
            this.DrivesClm.Width = 330;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // InfoTB
            // 
            this.InfoTB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.InfoTB.Multiline = true;
            this.InfoTB.Name = "InfoTB";
            this.InfoTB.ReadOnly = true;
            this.InfoTB.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.InfoTB.Size = new System.Drawing.Size(775, 200);
            this.InfoTB.TabIndex = 2;
            // 
            // ExtServersF
            // 
            this.ClientSize = new System.Drawing.Size(775, 432);
            this.Controls.Add(this.ServersLV);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.InfoTB);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ExtServersF";
            this.Text = "Servers (extended)";
            this.Load += new System.EventHandler(this.ExtServersF_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton Refreshbtn;
        private System.Windows.Forms.ListView ServersLV;
        private System.Windows.Forms.ColumnHeader ServerClm;
        private System.Windows.Forms.ColumnHeader PingClm;
        private System.Windows.Forms.ColumnHeader ConnectionClm;
        private System.Windows.Forms.ColumnHeader DatabasesClm;
        private System.Windows.Forms.ColumnHeader UsersClm;
        private System.Windows.Forms.ColumnHeader DrivesClm;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.TextBox InfoTB;
    }
}
