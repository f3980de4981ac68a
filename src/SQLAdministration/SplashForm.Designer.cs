namespace SQLAdministration
{
    partial class SplashForm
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
            this.Titlelabel = new System.Windows.Forms.Label();
            this.Statuslabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Titlelabel
            // 
            this.Titlelabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Titlelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.Titlelabel.Name = "Titlelabel";
            this.Titlelabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Statuslabel
            // 
            this.Statuslabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Statuslabel.Height = 30;
            this.Statuslabel.Name = "Statuslabel";
            this.Statuslabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SplashForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.Controls.Add(this.Titlelabel);
            this.Controls.Add(this.Statuslabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL administration";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label Titlelabel;
        private System.Windows.Forms.Label Statuslabel;
    }
}
