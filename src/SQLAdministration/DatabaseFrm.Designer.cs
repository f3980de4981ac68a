namespace SQLAdministration
{
    partial class DatabaseFrm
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
            this.Newbtn = new System.Windows.Forms.ToolStripButton();
            this.Attachbtn = new System.Windows.Forms.ToolStripButton();
            this.Propertiesbtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.Detachbtn = new System.Windows.Forms.ToolStripButton();
            this.Dropbtn = new System.Windows.Forms.ToolStripButton();
            this.DBList = new SQLAdministration.DBListCTL();
            this.Ownergb = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Ownertb = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Infotb = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Createddtp = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.Followupdtp = new System.Windows.Forms.DateTimePicker();
            this.Createownerbtn = new System.Windows.Forms.Button();
            this.Saveownerbtn = new System.Windows.Forms.Button();
            this.Dropownerbtn = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.Ownergb.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Newbtn,
            this.Attachbtn,
            this.Propertiesbtn,
            this.toolStripSeparator1,
            this.Detachbtn,
            this.Dropbtn});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(760, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // Newbtn
            // 
            this.Newbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Newbtn.Name = "Newbtn";
            this.Newbtn.Text = "New";
            this.Newbtn.Click += new System.EventHandler(this.Newbtn_Click);
            // 
            // Attachbtn
            // 
            this.Attachbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Attachbtn.Name = "Attachbtn";
            this.Attachbtn.Text = "Attach";
            this.Attachbtn.Click += new System.EventHandler(this.Attachbtn_Click);
            // 
            // Propertiesbtn
            // 
            this.Propertiesbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Propertiesbtn.Name = "Propertiesbtn";
            this.Propertiesbtn.Text = "Properties";
            this.Propertiesbtn.Click += new System.EventHandler(this.Propertiesbtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // Detachbtn
            // 
            this.Detachbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Detachbtn.Name = "Detachbtn";
            this.Detachbtn.Text = "Detach";
            this.Detachbtn.Click += new System.EventHandler(this.Detachbtn_Click);
            // 
            // Dropbtn
            // 
            this.Dropbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Dropbtn.Name = "Dropbtn";
            this.Dropbtn.Text = "Drop";
            this.Dropbtn.Click += new System.EventHandler(this.Dropbtn_Click);
            // 
            // DBList
            // 
            this.DBList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DBList.Location = new System.Drawing.Point(0, 25);
            this.DBList.Name = "DBList";
            this.DBList.Size = new System.Drawing.Size(760, 300);
            this.DBList.TabIndex = 1;
            // 
            // Ownergb
            // 
            this.Ownergb.Controls.Add(this.label1);
            this.Ownergb.Controls.Add(this.Ownertb);
            this.Ownergb.Controls.Add(this.label2);
            this.Ownergb.Controls.Add(this.Infotb);
            this.Ownergb.Controls.Add(this.label3);
            this.Ownergb.Controls.Add(this.Createddtp);
            this.Ownergb.Controls.Add(this.label4);
            this.Ownergb.Controls.Add(this.Followupdtp);
            this.Ownergb.Controls.Add(this.Createownerbtn);
            this.Ownergb.Controls.Add(this.Saveownerbtn);
            this.Ownergb.Controls.Add(this.Dropownerbtn);
            this.Ownergb.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Ownergb.Location = new System.Drawing.Point(0, 325);
            this.Ownergb.Name = "Ownergb";
            this.Ownergb.Size = new System.Drawing.Size(760, 75);
            this.Ownergb.TabIndex = 2;
            this.Ownergb.TabStop = false;
            this.Ownergb.Text = "Owner information";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Text = "Owner";
            // 
            // Ownertb
            // 
            this.Ownertb.Location = new System.Drawing.Point(70, 19);
            this.Ownertb.Name = "Ownertb";
            this.Ownertb.Size = new System.Drawing.Size(160, 20);
            this.Ownertb.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 48);
            this.label2.Name = "label2";
            this.label2.Text = "Info";
            // 
            // Infotb
            // 
            this.Infotb.Location = new System.Drawing.Point(70, 45);
            this.Infotb.Name = "Infotb";
            this.Infotb.Size = new System.Drawing.Size(160, 20);
            this.Infotb.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(245, 22);
            this.label3.Name = "label3";
            this.label3.Text = "Created";
            // 
            // Createddtp
            // 
            this.Createddtp.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.Createddtp.Location = new System.Drawing.Point(310, 19);
            this.Createddtp.Name = "Createddtp";
            this.Createddtp.Size = new System.Drawing.Size(100, 20);
            this.Createddtp.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(245, 48);
            this.label4.Name = "label4";
            this.label4.Text = "Follow up";
            // 
            // Followupdtp
            // 
            this.Followupdtp.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.Followupdtp.Location = new System.Drawing.Point(310, 45);
            this.Followupdtp.Name = "Followupdtp";
            this.Followupdtp.Size = new System.Drawing.Size(100, 20);
            this.Followupdtp.TabIndex = 3;
            // 
            // Createownerbtn
            // 
            this.Createownerbtn.Location = new System.Drawing.Point(430, 18);
            this.Createownerbtn.Name = "Createownerbtn";
            this.Createownerbtn.Size = new System.Drawing.Size(75, 23);
            this.Createownerbtn.TabIndex = 4;
            this.Createownerbtn.Text = "Create";
            this.Createownerbtn.Click += new System.EventHandler(this.Createownerbtn_Click);
            // 
            // Saveownerbtn
            // 
            this.Saveownerbtn.Location = new System.Drawing.Point(511, 18);
            this.Saveownerbtn.Name = "Saveownerbtn";
            this.Saveownerbtn.Size = new System.Drawing.Size(75, 23);
            this.Saveownerbtn.TabIndex = 5;
            this.Saveownerbtn.Text = "Save";
            this.Saveownerbtn.Click += new System.EventHandler(this.Saveownerbtn_Click);
            // 
            // Dropownerbtn
            // 
            this.Dropownerbtn.Location = new System.Drawing.Point(592, 18);
            this.Dropownerbtn.Name = "Dropownerbtn";
            this.Dropownerbtn.Size = new System.Drawing.Size(75, 23);
            this.Dropownerbtn.TabIndex = 6;
            this.Dropownerbtn.Text = "Drop";
            this.Dropownerbtn.Click += new System.EventHandler(this.Dropownerbtn_Click);
            // 
            // DatabaseFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 400);
            this.Controls.Add(this.DBList);
            this.Controls.Add(this.Ownergb);
            this.Controls.Add(this.toolStrip1);
            this.Name = "DatabaseFrm";
            this.Text = "Database administration";
            this.Load += new System.EventHandler(this.DatabaseFrm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.Ownergb.ResumeLayout(false);
            this.Ownergb.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton Newbtn;
        private System.Windows.Forms.ToolStripButton Attachbtn;
        private System.Windows.Forms.ToolStripButton Propertiesbtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton Detachbtn;
        private System.Windows.Forms.ToolStripButton Dropbtn;
        private SQLAdministration.DBListCTL DBList;
        private System.Windows.Forms.GroupBox Ownergb;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Ownertb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Infotb;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker Createddtp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker Followupdtp;
        private System.Windows.Forms.Button Createownerbtn;
        private System.Windows.Forms.Button Saveownerbtn;
        private System.Windows.Forms.Button Dropownerbtn;
    }
}
