namespace SQLAdministration
{
    partial class FindF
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
            this.Searchlbl = new System.Windows.Forms.Label();
            this.SearchTB = new System.Windows.Forms.TextBox();
            this.Replacelbl = new System.Windows.Forms.Label();
            this.ReplaceTB = new System.Windows.Forms.TextBox();
            this.IgnoreCaseChk = new System.Windows.Forms.CheckBox();
            this.Findbtn = new System.Windows.Forms.Button();
            this.Replacebtn = new System.Windows.Forms.Button();
            this.ReplaceAllbtn = new System.Windows.Forms.Button();
            this.Closebtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Searchlbl
            // 
            this.Searchlbl.AutoSize = true;
            this.Searchlbl.Location = new System.Drawing.Point(8, 12);
            this.Searchlbl.Name = "Searchlbl";
            this.Searchlbl.Text = "Find what:";
            // 
            // SearchTB
            // 
            this.SearchTB.Location = new System.Drawing.Point(90, 9);
            this.SearchTB.Name = "SearchTB";
            this.SearchTB.Size = new System.Drawing.Size(220, 20);
            this.SearchTB.TabIndex = 0;
            // 
            // Replacelbl
            // 
            this.Replacelbl.AutoSize = true;
            this.Replacelbl.Location = new System.Drawing.Point(8, 41);
            this.Replacelbl.Name = "Replacelbl";
            this.Replacelbl.Text = "Replace with:";
            // 
            // ReplaceTB
            // 
            this.ReplaceTB.Location = new System.Drawing.Point(90, 38);
            this.ReplaceTB.Name = "ReplaceTB";
            this.ReplaceTB.Size = new System.Drawing.Size(220, 20);
            this.ReplaceTB.TabIndex = 1;
            // 
            // IgnoreCaseChk
            // 
            this.IgnoreCaseChk.AutoSize = true;
            this.IgnoreCaseChk.Checked = true;
            this.IgnoreCaseChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.IgnoreCaseChk.Location = new System.Drawing.Point(90, 66);
            this.IgnoreCaseChk.Name = "IgnoreCaseChk";
            this.IgnoreCaseChk.TabIndex = 2;
            this.IgnoreCaseChk.Text = "&Ignore case";
            // 
            // Findbtn
            // 
            this.Findbtn.Location = new System.Drawing.Point(320, 8);
            this.Findbtn.Name = "Findbtn";
            this.Findbtn.Size = new System.Drawing.Size(90, 23);
            this.Findbtn.TabIndex = 3;
            this.Findbtn.Text = "&Find next";
            this.Findbtn.Click += new System.EventHandler(this.Findbtn_Click);
            // 
            // Replacebtn
            // 
            this.Replacebtn.Location = new System.Drawing.Point(320, 37);
            this.Replacebtn.Name = "Replacebtn";
            this.Replacebtn.Size = new System.Drawing.Size(90, 23);
            this.Replacebtn.TabIndex = 4;
            this.Replacebtn.Text = "&Replace";
            this.Replacebtn.Click += new System.EventHandler(this.Replacebtn_Click);
            // 
            // ReplaceAllbtn
            // 
            this.ReplaceAllbtn.Location = new System.Drawing.Point(320, 66);
            this.ReplaceAllbtn.Name = "ReplaceAllbtn";
            this.ReplaceAllbtn.Size = new System.Drawing.Size(90, 23);
            this.ReplaceAllbtn.TabIndex = 5;
            this.ReplaceAllbtn.Text = "Replace &all";
            this.ReplaceAllbtn.Click += new System.EventHandler(this.ReplaceAllbtn_Click);
            // 
            // Closebtn
            // 
            this.Closebtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Closebtn.Location = new System.Drawing.Point(320, 95);
            this.Closebtn.Name = "Closebtn";
            this.Closebtn.Size = new System.Drawing.Size(90, 23);
            this.Closebtn.TabIndex = 6;
            this.Closebtn.Text = "Close";
            // 
            // FindF
            // 
            this.AcceptButton = this.Findbtn;
            this.CancelButton = this.Closebtn;
            this.ClientSize = new System.Drawing.Size(420, 126);
            this.Controls.Add(this.Searchlbl);
            this.Controls.Add(this.SearchTB);
            this.Controls.Add(this.Replacelbl);
            this.Controls.Add(this.ReplaceTB);
            this.Controls.Add(this.IgnoreCaseChk);
            this.Controls.Add(this.Findbtn);
            this.Controls.Add(this.Replacebtn);
            this.Controls.Add(this.ReplaceAllbtn);
            this.Controls.Add(this.Closebtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindF";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label Searchlbl;
        private System.Windows.Forms.TextBox SearchTB;
        private System.Windows.Forms.Label Replacelbl;
        private System.Windows.Forms.TextBox ReplaceTB;
        private System.Windows.Forms.CheckBox IgnoreCaseChk;
        private System.Windows.Forms.Button Findbtn;
        private System.Windows.Forms.Button Replacebtn;
        private System.Windows.Forms.Button ReplaceAllbtn;
        private System.Windows.Forms.Button Closebtn;
    }
}
