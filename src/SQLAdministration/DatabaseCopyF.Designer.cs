namespace SQLAdministration
{
    partial class DatabaseCopyF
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
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.ServerCB = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.DBCB = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.ToServerCB = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.ToDBCB = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Copybtn = new System.Windows.Forms.ToolStripButton();
            this.Infotb = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.ServerCB,
            this.toolStripLabel2,
            this.DBCB,
            this.toolStripSeparator1,
            this.toolStripLabel3,
            this.ToServerCB,
            this.toolStripLabel4,
            this.ToDBCB,
            this.toolStripSeparator2,
            this.Copybtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(775, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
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
            this.toolStripLabel2.Text = "Database";
            // 
            // DBCB
            // 
            this.DBCB.Name = "DBCB";
            this.DBCB.Size = new System.Drawing.Size(121, 25);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Text = "Copy to server";
            // 
            // ToServerCB
            // 
            this.ToServerCB.Name = "ToServerCB";
            this.ToServerCB.Size = new System.Drawing.Size(121, 25);
            this.ToServerCB.SelectedIndexChanged += new System.EventHandler(this.ToServerCB_SelectedIndexChanged);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Text = "as";
            // 
            // ToDBCB
            // 
            this.ToDBCB.Name = "ToDBCB";
            this.ToDBCB.Size = new System.Drawing.Size(121, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // Copybtn
            // 
            this.Copybtn.Name = "Copybtn";
            this.Copybtn.Text = "Copy";
            this.Copybtn.Click += new System.EventHandler(this.Copybtn_Click);
            // 
            // Infotb
            // 
            this.Infotb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Infotb.Location = new System.Drawing.Point(0, 25);
            this.Infotb.Multiline = true;
            this.Infotb.Name = "Infotb";
            this.Infotb.ReadOnly = true;
            this.Infotb.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Infotb.Size = new System.Drawing.Size(775, 275);
            this.Infotb.TabIndex = 1;
            // 
            // DatabaseCopyF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(775, 300);
            this.Controls.Add(this.Infotb);
            this.Controls.Add(this.toolStrip1);
            this.Name = "DatabaseCopyF";
            this.Text = "Database copy";
            this.Load += new System.EventHandler(this.DatabaseCopyF_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox ServerCB;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox DBCB;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripComboBox ToServerCB;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripComboBox ToDBCB;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton Copybtn;
        private System.Windows.Forms.TextBox Infotb;
    }
}
