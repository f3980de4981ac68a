namespace SQLAdministration
{
    partial class SQLPathD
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
            this.DirTV = new System.Windows.Forms.TreeView();
            this.filepanel = new System.Windows.Forms.Panel();
            this.Filenametb = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.OKbtn = new System.Windows.Forms.Button();
            this.Cancelbtn = new System.Windows.Forms.Button();
            this.filepanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DirTV
            // 
            this.DirTV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DirTV.HideSelection = false;
            this.DirTV.Location = new System.Drawing.Point(0, 0);
            this.DirTV.Name = "DirTV";
            this.DirTV.Size = new System.Drawing.Size(400, 335);
            this.DirTV.TabIndex = 0;
            this.DirTV.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.DirTV_BeforeExpand);
            this.DirTV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.DirTV_AfterSelect);
            // 
            // filepanel
            // 
            this.filepanel.Controls.Add(this.Filenametb);
            this.filepanel.Controls.Add(this.label1);
            this.filepanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.filepanel.Location = new System.Drawing.Point(0, 335);
            this.filepanel.Name = "filepanel";
            this.filepanel.Size = new System.Drawing.Size(400, 30);
            this.filepanel.TabIndex = 1;
            this.filepanel.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.Text = "File";
            // 
            // Filenametb
            // 
            this.Filenametb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Filenametb.Location = new System.Drawing.Point(40, 5);
            this.Filenametb.Name = "Filenametb";
            this.Filenametb.Size = new System.Drawing.Size(352, 20);
            this.Filenametb.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.OKbtn);
            this.panel1.Controls.Add(this.Cancelbtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 365);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 35);
            this.panel1.TabIndex = 2;
            // 
            // OKbtn
            // 
            this.OKbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKbtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbtn.Location = new System.Drawing.Point(236, 6);
            this.OKbtn.Name = "OKbtn";
            this.OKbtn.Size = new System.Drawing.Size(75, 23);
            this.OKbtn.TabIndex = 0;
            this.OKbtn.Text = "Ok";
            // 
            // Cancelbtn
            // 
            this.Cancelbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancelbtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbtn.Location = new System.Drawing.Point(317, 6);
            this.Cancelbtn.Name = "Cancelbtn";
            this.Cancelbtn.Size = new System.Drawing.Size(75, 23);
            this.Cancelbtn.TabIndex = 1;
            this.Cancelbtn.Text = "Cancel";
            // 
            // SQLPathD
            // 
            this.AcceptButton = this.OKbtn;
            this.CancelButton = this.Cancelbtn;
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.Controls.Add(this.DirTV);
            this.Controls.Add(this.filepanel);
            this.Controls.Add(this.panel1);
            this.Name = "SQLPathD";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select path...";
            this.filepanel.ResumeLayout(false);
            this.filepanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView DirTV;
        private System.Windows.Forms.Panel filepanel;
        private System.Windows.Forms.TextBox Filenametb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button OKbtn;
        private System.Windows.Forms.Button Cancelbtn;
    }
}
