namespace SQLAdministration
{
    partial class PluginF
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Removebtn = new System.Windows.Forms.ToolStripButton();
            this.Refreshbtn = new System.Windows.Forms.ToolStripButton();
            this.PluginTV = new System.Windows.Forms.TreeView();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Removebtn,
            this.Refreshbtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(500, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // Removebtn
            // 
            this.Removebtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Removebtn.Name = "Removebtn";
            this.Removebtn.Size = new System.Drawing.Size(54, 22);
            this.Removebtn.Text = "Remove";
            this.Removebtn.Click += new System.EventHandler(this.Removebtn_Click);
            // 
            // Refreshbtn
            // 
            this.Refreshbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Refreshbtn.Name = "Refreshbtn";
            this.Refreshbtn.Size = new System.Drawing.Size(50, 22);
            this.Refreshbtn.Text = "Refresh";
            this.Refreshbtn.Click += new System.EventHandler(this.Refreshbtn_Click);
            // 
            // PluginTV
            // 
            this.PluginTV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PluginTV.HideSelection = false;
            this.PluginTV.Location = new System.Drawing.Point(0, 25);
            this.PluginTV.Name = "PluginTV";
            this.PluginTV.Size = new System.Drawing.Size(500, 325);
            this.PluginTV.TabIndex = 1;
            // 
            // PluginF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 350);
            this.Controls.Add(this.PluginTV);
            this.Controls.Add(this.toolStrip1);
            this.Name = "PluginF";
            this.Text = "Plugins";
            this.Load += new System.EventHandler(this.PluginF_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton Removebtn;
        private System.Windows.Forms.ToolStripButton Refreshbtn;
        private System.Windows.Forms.TreeView PluginTV;
    }
}
