namespace SQLAdministration
{
    partial class MessageInfoF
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
            this.MessageLV = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.OKbtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MessageLV
            // 
            this.MessageLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.MessageLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessageLV.FullRowSelect = true;
            this.MessageLV.Name = "MessageLV";
            this.MessageLV.View = System.Windows.Forms.View.Details;
            this.columnHeader1.Text = "Type";
            this.columnHeader1.Width = 80;
            this.columnHeader2.Text = "Message";
            this.columnHeader2.Width = 400;
            // 
            // OKbtn
            // 
            this.OKbtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.OKbtn.Name = "OKbtn";
            this.OKbtn.Text = "OK";
            // 
            // MessageInfoF
            // 
            this.AcceptButton = this.OKbtn;
            this.CancelButton = this.OKbtn;
            this.ClientSize = new System.Drawing.Size(500, 250);
            this.Controls.Add(this.MessageLV);
            this.Controls.Add(this.OKbtn);
            this.Name = "MessageInfoF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Messages";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView MessageLV;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button OKbtn;
    }
}
