namespace SQLAdministration
{
    partial class UserSettingsD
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
            this.AllowOnlyOneCopyCB = new System.Windows.Forms.CheckBox();
            this.AlwaysShowServerlistCB = new System.Windows.Forms.CheckBox();
            this.SaveSessionOnCloseCB = new System.Windows.Forms.CheckBox();
            this.MinimizeOnCloseCB = new System.Windows.Forms.CheckBox();
            this.SQLUseSyntaxHighLightCB = new System.Windows.Forms.CheckBox();
            this.TimeOutlbl = new System.Windows.Forms.Label();
            this.TimeOutTB = new System.Windows.Forms.TextBox();
            this.UpdateLocationlbl = new System.Windows.Forms.Label();
            this.UpdateLocationTB = new System.Windows.Forms.TextBox();
            this.Fontlbl = new System.Windows.Forms.Label();
            this.FontTB = new System.Windows.Forms.TextBox();
            this.FontBtn = new System.Windows.Forms.Button();
            this.ImportBtn = new System.Windows.Forms.Button();
            this.ExportBtn = new System.Windows.Forms.Button();
            this.ImportSQLBtn = new System.Windows.Forms.Button();
            this.ExportSQLBtn = new System.Windows.Forms.Button();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // AllowOnlyOneCopyCB
            // 
            this.AllowOnlyOneCopyCB.SetBounds(12, 12, 300, 20);
            this.AllowOnlyOneCopyCB.Name = "AllowOnlyOneCopyCB";
            this.AllowOnlyOneCopyCB.Text = "Allow only one copy of the program";
            // 
            // AlwaysShowServerlistCB
            // 
            this.AlwaysShowServerlistCB.SetBounds(12, 36, 300, 20);
            this.AlwaysShowServerlistCB.Name = "AlwaysShowServerlistCB";
            this.AlwaysShowServerlistCB.Text = "Always show the server list";
            // 
            // SaveSessionOnCloseCB
            // 
            this.SaveSessionOnCloseCB.SetBounds(12, 60, 300, 20);
            this.SaveSessionOnCloseCB.Name = "SaveSessionOnCloseCB";
            this.SaveSessionOnCloseCB.Text = "Save session on close";
            // 
            // MinimizeOnCloseCB
            // 
            this.MinimizeOnCloseCB.SetBounds(12, 84, 300, 20);
            this.MinimizeOnCloseCB.Name = "MinimizeOnCloseCB";
            this.MinimizeOnCloseCB.Text = "Minimize to tray on close";
            // 
            // SQLUseSyntaxHighLightCB
            // 
            this.SQLUseSyntaxHighLightCB.SetBounds(12, 108, 300, 20);
            this.SQLUseSyntaxHighLightCB.Name = "SQLUseSyntaxHighLightCB";
            this.SQLUseSyntaxHighLightCB.Text = "SQL syntax highlighting";
            // 
            // TimeOutlbl
            // 
            this.TimeOutlbl.SetBounds(12, 137, 150, 20);
            this.TimeOutlbl.Text = "Connection timeout (s)";
            // 
            // TimeOutTB
            // 
            this.TimeOutTB.SetBounds(165, 136, 60, 20);
            this.TimeOutTB.Name = "TimeOutTB";
            // 
            // UpdateLocationlbl
            // 
            this.UpdateLocationlbl.SetBounds(12, 163, 150, 20);
            this.UpdateLocationlbl.Text = "Update location";
            // 
            // UpdateLocationTB
            // 
            this.UpdateLocationTB.SetBounds(165, 162, 300, 20);
            this.UpdateLocationTB.Name = "UpdateLocationTB";
            // 
            // Fontlbl
            // 
            this.Fontlbl.SetBounds(12, 189, 150, 20);
            this.Fontlbl.Text = "SQL font";
            // 
            // FontTB
            // 
            this.FontTB.SetBounds(165, 188, 265, 20);
            this.FontTB.Name = "FontTB";
            this.FontTB.ReadOnly = true;
            // 
            // FontBtn
            // 
            this.FontBtn.SetBounds(435, 187, 30, 22);
            this.FontBtn.Name = "FontBtn";
            this.FontBtn.Text = "...";
            this.FontBtn.Click += new System.EventHandler(this.FontBtn_Click);
            // 
            // ImportBtn
            // 
            this.ImportBtn.SetBounds(12, 222, 140, 23);
            this.ImportBtn.Name = "ImportBtn";
            this.ImportBtn.Text = "Import settings...";
            this.ImportBtn.Click += new System.EventHandler(this.ImportBtn_Click);
            // 
            // ExportBtn
            // 
            this.ExportBtn.SetBounds(158, 222, 140, 23);
            this.ExportBtn.Name = "ExportBtn";
            this.ExportBtn.Text = "Export settings...";
            this.ExportBtn.Click += new System.EventHandler(this.ExportBtn_Click);
            // 
            // ImportSQLBtn
            // 
            this.ImportSQLBtn.SetBounds(12, 251, 140, 23);
            this.ImportSQLBtn.Name = "ImportSQLBtn";
            this.ImportSQLBtn.Text = "Import user SQL...";
            this.ImportSQLBtn.Click += new System.EventHandler(this.ImportSQLBtn_Click);
            // 
            // ExportSQLBtn
            // 
            this.ExportSQLBtn.SetBounds(158, 251, 140, 23);
            this.ExportSQLBtn.Name = "ExportSQLBtn";
            this.ExportSQLBtn.Text = "Export user SQL...";
            this.ExportSQLBtn.Click += new System.EventHandler(this.ExportSQLBtn_Click);
            // 
            // OKBtn
            // 
            this.OKBtn.SetBounds(309, 290, 75, 23);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Text = "&OK";
            this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.SetBounds(390, 290, 75, 23);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Text = "&Cancel";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // UserSettingsD
            // 
            this.AcceptButton = this.OKBtn;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(477, 325);
            this.Controls.Add(this.AllowOnlyOneCopyCB);
            this.Controls.Add(this.AlwaysShowServerlistCB);
            this.Controls.Add(this.SaveSessionOnCloseCB);
            this.Controls.Add(this.MinimizeOnCloseCB);
            this.Controls.Add(this.SQLUseSyntaxHighLightCB);
            this.Controls.Add(this.TimeOutlbl);
            this.Controls.Add(this.TimeOutTB);
            this.Controls.Add(this.UpdateLocationlbl);
            this.Controls.Add(this.UpdateLocationTB);
            this.Controls.Add(this.Fontlbl);
            this.Controls.Add(this.FontTB);
            this.Controls.Add(this.FontBtn);
            this.Controls.Add(this.ImportBtn);
            this.Controls.Add(this.ExportBtn);
            this.Controls.Add(this.ImportSQLBtn);
            this.Controls.Add(this.ExportSQLBtn);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.CancelBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserSettingsD";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox AllowOnlyOneCopyCB;
        private System.Windows.Forms.CheckBox AlwaysShowServerlistCB;
        private System.Windows.Forms.CheckBox SaveSessionOnCloseCB;
        private System.Windows.Forms.CheckBox MinimizeOnCloseCB;
        private System.Windows.Forms.CheckBox SQLUseSyntaxHighLightCB;
        private System.Windows.Forms.Label TimeOutlbl;
        private System.Windows.Forms.TextBox TimeOutTB;
        private System.Windows.Forms.Label UpdateLocationlbl;
        private System.Windows.Forms.TextBox UpdateLocationTB;
        private System.Windows.Forms.Label Fontlbl;
        private System.Windows.Forms.TextBox FontTB;
        private System.Windows.Forms.Button FontBtn;
        private System.Windows.Forms.Button ImportBtn;
        private System.Windows.Forms.Button ExportBtn;
        private System.Windows.Forms.Button ImportSQLBtn;
        private System.Windows.Forms.Button ExportSQLBtn;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
