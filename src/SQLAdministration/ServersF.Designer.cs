namespace SQLAdministration
{
    partial class ServersF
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
            this.NewBtn = new System.Windows.Forms.ToolStripButton();
            this.SaveBtn = new System.Windows.Forms.ToolStripButton();
            this.RemoveBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TestBtn = new System.Windows.Forms.ToolStripButton();
            this.ServersLV = new System.Windows.Forms.ListView();
            this.ServerClm = new System.Windows.Forms.ColumnHeader();
            this.UserClm = new System.Windows.Forms.ColumnHeader();
            this.FullAccessClm = new System.Windows.Forms.ColumnHeader();
            this.EditPanel = new System.Windows.Forms.Panel();
            this.Serverlbl = new System.Windows.Forms.Label();
            this.ServerTB = new System.Windows.Forms.TextBox();
            this.Userlbl = new System.Windows.Forms.Label();
            this.UserTB = new System.Windows.Forms.TextBox();
            this.Passwordlbl = new System.Windows.Forms.Label();
            this.PasswordTB = new System.Windows.Forms.TextBox();
            this.FullAccessCB = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.Statuslbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewBtn,
            this.SaveBtn,
            this.RemoveBtn,
            this.toolStripSeparator1,
            this.TestBtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // NewBtn
            // 
            this.NewBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.NewBtn.Name = "NewBtn";
            this.NewBtn.Text = "New";
            this.NewBtn.Click += new System.EventHandler(this.NewBtn_Click);
            // 
            // SaveBtn
            // 
            this.SaveBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Text = "Save";
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // RemoveBtn
            // 
            this.RemoveBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.RemoveBtn.Name = "RemoveBtn";
            this.RemoveBtn.Text = "Remove";
            this.RemoveBtn.Click += new System.EventHandler(this.RemoveBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // TestBtn
            // 
            this.TestBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TestBtn.Name = "TestBtn";
            this.TestBtn.Text = "Test connection";
            this.TestBtn.Click += new System.EventHandler(this.TestBtn_Click);
            // 
            // ServersLV
            // 
            this.ServersLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ServerClm,
            this.UserClm,
            this.FullAccessClm});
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
            this.ServerClm.Width = 250;
            // 
            // UserClm
            // 
            this.UserClm.Text = "User";
            this.UserClm.Width = 150;
            // 
            // FullAccessClm
            // 
            this.FullAccessClm.Text = "Full access";
            this.FullAccessClm.Width = 80;
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.Serverlbl);
            this.EditPanel.Controls.Add(this.ServerTB);
            this.EditPanel.Controls.Add(this.Userlbl);
            this.EditPanel.Controls.Add(this.UserTB);
            this.EditPanel.Controls.Add(this.Passwordlbl);
            this.EditPanel.Controls.Add(this.PasswordTB);
            this.EditPanel.Controls.Add(this.FullAccessCB);
            this.EditPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.EditPanel.Name = "EditPanel";
            this.EditPanel.Size = new System.Drawing.Size(600, 90);
            this.EditPanel.TabIndex = 2;
            // 
            // Serverlbl
            // 
            this.Serverlbl.SetBounds(8, 9, 150, 20);
            this.Serverlbl.Text = "Server";
            // 
            // ServerTB
            // 
            this.ServerTB.SetBounds(160, 8, 250, 20);
            this.ServerTB.Name = "ServerTB";
            this.ServerTB.TabIndex = 0;
            // 
            // Userlbl
            // 
            this.Userlbl.SetBounds(8, 35, 150, 20);
            this.Userlbl.Text = "User (Trusted = Windows)";
            // 
            // UserTB
            // 
            this.UserTB.SetBounds(160, 34, 150, 20);
            this.UserTB.Name = "UserTB";
            this.UserTB.TabIndex = 1;
            // 
            // Passwordlbl
            // 
            this.Passwordlbl.SetBounds(8, 61, 150, 20);
            this.Passwordlbl.Text = "Password";
            // 
            // PasswordTB
            // 
            this.PasswordTB.SetBounds(160, 60, 150, 20);
            this.PasswordTB.Name = "PasswordTB";
            this.PasswordTB.PasswordChar = '*';
            this.PasswordTB.TabIndex = 2;
            // 
            // FullAccessCB
            // 
            this.FullAccessCB.SetBounds(330, 34, 150, 20);
            this.FullAccessCB.Checked = true;
            this.FullAccessCB.Name = "FullAccessCB";
            this.FullAccessCB.TabIndex = 3;
            this.FullAccessCB.Text = "Full access";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Statuslbl});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 3;
            // 
            // Statuslbl
            // 
            this.Statuslbl.Name = "Statuslbl";
            this.Statuslbl.Text = " ";
            // 
            // ServersF
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.ServersLV);
            this.Controls.Add(this.EditPanel);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "ServersF";
            this.Text = "Servers";
            this.Load += new System.EventHandler(this.ServersF_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton NewBtn;
        private System.Windows.Forms.ToolStripButton SaveBtn;
        private System.Windows.Forms.ToolStripButton RemoveBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TestBtn;
        private System.Windows.Forms.ListView ServersLV;
        private System.Windows.Forms.ColumnHeader ServerClm;
        private System.Windows.Forms.ColumnHeader UserClm;
        private System.Windows.Forms.ColumnHeader FullAccessClm;
        private System.Windows.Forms.Panel EditPanel;
        private System.Windows.Forms.Label Serverlbl;
        private System.Windows.Forms.TextBox ServerTB;
        private System.Windows.Forms.Label Userlbl;
        private System.Windows.Forms.TextBox UserTB;
        private System.Windows.Forms.Label Passwordlbl;
        private System.Windows.Forms.TextBox PasswordTB;
        private System.Windows.Forms.CheckBox FullAccessCB;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel Statuslbl;
    }
}
