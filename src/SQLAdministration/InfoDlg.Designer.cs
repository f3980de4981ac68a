namespace SQLAdministration
{
    partial class InfoDlg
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
            this.InfoTB = new System.Windows.Forms.TextBox();
            this.OKbtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // InfoTB
            // 
            this.InfoTB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoTB.Multiline = true;
            this.InfoTB.Name = "InfoTB";
            this.InfoTB.ReadOnly = true;
            this.InfoTB.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.InfoTB.WordWrap = false;
            // 
            // OKbtn
            // 
            this.OKbtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.OKbtn.Name = "OKbtn";
            this.OKbtn.Text = "OK";
            // 
            // InfoDlg
            // 
            this.AcceptButton = this.OKbtn;
            this.CancelButton = this.OKbtn;
            this.ClientSize = new System.Drawing.Size(500, 400);
            this.Controls.Add(this.InfoTB);
            this.Controls.Add(this.OKbtn);
            this.Name = "InfoDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Info";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox InfoTB;
        private System.Windows.Forms.Button OKbtn;
    }
}
