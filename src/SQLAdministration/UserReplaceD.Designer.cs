namespace SQLAdministration
{
    partial class UserReplaceD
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
            this.ReplaceGV = new System.Windows.Forms.DataGridView();
            this.KeyClm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FromClm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToClm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ButtonPnl = new System.Windows.Forms.Panel();
            this.OKbtn = new System.Windows.Forms.Button();
            this.Cancelbtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ReplaceGV)).BeginInit();
            this.ButtonPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReplaceGV
            // 
            this.ReplaceGV.AllowUserToAddRows = false;
            this.ReplaceGV.AllowUserToDeleteRows = false;
            this.ReplaceGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.KeyClm,
            this.FromClm,
            this.ToClm});
            this.ReplaceGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReplaceGV.Name = "ReplaceGV";
            this.ReplaceGV.RowHeadersVisible = false;
            this.ReplaceGV.TabIndex = 0;
            // 
            // KeyClm
            // 
            this.KeyClm.HeaderText = "Shortcut";
            this.KeyClm.Name = "KeyClm";
            this.KeyClm.ReadOnly = true;
            this.KeyClm.Width = 60;
            // 
            // FromClm
            // 
            this.FromClm.HeaderText = "Replace";
            this.FromClm.Name = "FromClm";
            this.FromClm.Width = 200;
            // 
            // ToClm
            // 
            this.ToClm.HeaderText = "With";
            this.ToClm.Name = "ToClm";
            this.ToClm.Width = 200;
            // 
            // ButtonPnl
            // 
            this.ButtonPnl.Controls.Add(this.OKbtn);
            this.ButtonPnl.Controls.Add(this.Cancelbtn);
            this.ButtonPnl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonPnl.Name = "ButtonPnl";
            this.ButtonPnl.Size = new System.Drawing.Size(480, 32);
            this.ButtonPnl.TabIndex = 1;
            // 
            // OKbtn
            // 
            this.OKbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OKbtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbtn.Location = new System.Drawing.Point(318, 5);
            this.OKbtn.Name = "OKbtn";
            this.OKbtn.Size = new System.Drawing.Size(75, 23);
            this.OKbtn.TabIndex = 0;
            this.OKbtn.Text = "&OK";
            this.OKbtn.Click += new System.EventHandler(this.OKbtn_Click);
            // 
            // Cancelbtn
            // 
            this.Cancelbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancelbtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbtn.Location = new System.Drawing.Point(399, 5);
            this.Cancelbtn.Name = "Cancelbtn";
            this.Cancelbtn.Size = new System.Drawing.Size(75, 23);
            this.Cancelbtn.TabIndex = 1;
            this.Cancelbtn.Text = "&Cancel";
            // 
            // UserReplaceD
            // 
            this.CancelButton = this.Cancelbtn;
            this.ClientSize = new System.Drawing.Size(480, 290);
            this.Controls.Add(this.ReplaceGV);
            this.Controls.Add(this.ButtonPnl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserReplaceD";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User replace";
            this.Load += new System.EventHandler(this.UserReplaceD_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ReplaceGV)).EndInit();
            this.ButtonPnl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView ReplaceGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn KeyClm;
        private System.Windows.Forms.DataGridViewTextBoxColumn FromClm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToClm;
        private System.Windows.Forms.Panel ButtonPnl;
        private System.Windows.Forms.Button OKbtn;
        private System.Windows.Forms.Button Cancelbtn;
    }
}
