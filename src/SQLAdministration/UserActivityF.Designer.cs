namespace SQLAdministration
{
   partial class UserActivityF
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
         this.components = new System.ComponentModel.Container();
         this.statusStrip1 = new System.Windows.Forms.StatusStrip();
         this.Statuslbl = new System.Windows.Forms.ToolStripStatusLabel();
         this.toolStrip1 = new System.Windows.Forms.ToolStrip();
         this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
         this.ServerCB = new System.Windows.Forms.ToolStripComboBox();
         this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
         this.DBCB = new System.Windows.Forms.ToolStripComboBox();
         this.Refreshbtn = new System.Windows.Forms.ToolStripButton();
         this.UserLV = new SQLAdministration.SortListView(this.components);
         this.Hostclm = new System.Windows.Forms.ColumnHeader();
         this.Programclm = new System.Windows.Forms.ColumnHeader();
         this.NTUserclm = new System.Windows.Forms.ColumnHeader();
         this.Loginclm = new System.Windows.Forms.ColumnHeader();
         this.Databaseclm = new System.Windows.Forms.ColumnHeader();
         this.SPIDclm = new System.Windows.Forms.ColumnHeader();
         this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.killToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.splitter1 = new System.Windows.Forms.Splitter();
         this.sqltb = new System.Windows.Forms.TextBox();
         this.infotimer = new System.Windows.Forms.Timer(this.components);
         this.statusStrip1.SuspendLayout();
         this.toolStrip1.SuspendLayout();
         this.contextMenuStrip1.SuspendLayout();
         this.SuspendLayout();
         // 
         // statusStrip1
         // 
         this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Statuslbl});
         this.statusStrip1.Location = new System.Drawing.Point(0, 410);
         this.statusStrip1.Name = "statusStrip1";
         this.statusStrip1.Size = new System.Drawing.Size(775, 22);
         this.statusStrip1.TabIndex = 0;
         this.statusStrip1.Text = "statusStrip1";
         // 
         // Statuslbl
         // 
         this.Statuslbl.Name = "Statuslbl";
         this.Statuslbl.Size = new System.Drawing.Size(10, 17);
         this.Statuslbl.Text = " ";
         this.Statuslbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // toolStrip1
         // 
         this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.ServerCB,
            this.toolStripLabel2,
            this.DBCB,
            this.Refreshbtn});
         this.toolStrip1.Location = new System.Drawing.Point(0, 0);
         this.toolStrip1.Name = "toolStrip1";
         this.toolStrip1.Size = new System.Drawing.Size(775, 25);
         this.toolStrip1.TabIndex = 1;
         this.toolStrip1.Text = "toolStrip1";
         // 
         // toolStripLabel1
         // 
         this.toolStripLabel1.Name = "toolStripLabel1";
         this.toolStripLabel1.Size = new System.Drawing.Size(39, 22);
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
         this.toolStripLabel2.Size = new System.Drawing.Size(53, 22);
         this.toolStripLabel2.Text = "Database";
         // 
         // DBCB
         // 
         this.DBCB.Name = "DBCB";
         this.DBCB.Size = new System.Drawing.Size(121, 25);
         // 
         // Refreshbtn
         // 
         this.Refreshbtn.Name = "Refreshbtn";
         this.Refreshbtn.Size = new System.Drawing.Size(50, 22);
         this.Refreshbtn.Text = "Refresh";
         this.Refreshbtn.ToolTipText = "Refresh";
         this.Refreshbtn.Click += new System.EventHandler(this.Refreshbtn_Click);
         // 
         // UserLV
         // 
         this.UserLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Hostclm,
            this.Programclm,
            this.NTUserclm,
            this.Loginclm,
            this.Databaseclm,
            this.SPIDclm});
         this.UserLV.ContextMenuStrip = this.contextMenuStrip1;
         this.UserLV.Dock = System.Windows.Forms.DockStyle.Fill;
         this.UserLV.FullRowSelect = true;
         this.UserLV.HideSelection = false;
         this.UserLV.Location = new System.Drawing.Point(0, 25);
         this.UserLV.MultiSelect = false;
         this.UserLV.Name = "UserLV";
         this.UserLV.Size = new System.Drawing.Size(775, 262);
         this.UserLV.TabIndex = 2;
         this.UserLV.UseCompatibleStateImageBehavior = false;
         this.UserLV.View = System.Windows.Forms.View.Details;
         this.UserLV.SelectedIndexChanged += new System.EventHandler(this.UserLV_SelectedIndexChanged);
         // 
         // Hostclm
         // 
         this.Hostclm.Tag = "0";
         this.Hostclm.Text = "Host";
         this.Hostclm.Width = 120;
         // 
         // Programclm
         // 
         this.Programclm.Tag = "0";
         this.Programclm.Text = "Program";
         this.Programclm.Width = 180;
         // 
         // NTUserclm
         // 
         this.NTUserclm.Tag = "0";
         this.NTUserclm.Text = "NT user";
         this.NTUserclm.Width = 100;
         // 
         // Loginclm
         // 
         this.Loginclm.Tag = "0";
         this.Loginclm.Text = "Login";
         this.Loginclm.Width = 100;
         // 
         // Databaseclm
         // 
         this.Databaseclm.Tag = "0";
         this.Databaseclm.Text = "Database";
         this.Databaseclm.Width = 120;
         // 
         // SPIDclm
         // 
         this.SPIDclm.Tag = "3";
         this.SPIDclm.Text = "SPID";
         this.SPIDclm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.SPIDclm.Width = 60;
         // 
         // contextMenuStrip1
         // 
         this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.killToolStripMenuItem});
         this.contextMenuStrip1.Name = "contextMenuStrip1";
         this.contextMenuStrip1.Size = new System.Drawing.Size(140, 26);
         // 
         // killToolStripMenuItem
         // 
         this.killToolStripMenuItem.Name = "killToolStripMenuItem";
         this.killToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
         this.killToolStripMenuItem.Text = "Kill process";
         this.killToolStripMenuItem.Click += new System.EventHandler(this.killToolStripMenuItem_Click);
         // 
         // splitter1
         // 
         this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.splitter1.Location = new System.Drawing.Point(0, 287);
         this.splitter1.Name = "splitter1";
         this.splitter1.Size = new System.Drawing.Size(775, 3);
         this.splitter1.TabIndex = 3;
         this.splitter1.TabStop = false;
         // 
         // sqltb
         // 
         this.sqltb.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.sqltb.Location = new System.Drawing.Point(0, 290);
         this.sqltb.Multiline = true;
         this.sqltb.Name = "sqltb";
         this.sqltb.ReadOnly = true;
         this.sqltb.ScrollBars = System.Windows.Forms.ScrollBars.Both;
         this.sqltb.Size = new System.Drawing.Size(775, 120);
         this.sqltb.TabIndex = 4;
         // 
         // infotimer
         // 
         this.infotimer.Enabled = true;
         this.infotimer.Interval = 1000;
         this.infotimer.Tick += new System.EventHandler(this.infotimer_Tick);
         // 
         // UserActivityF
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(775, 432);
         this.Controls.Add(this.UserLV);
         this.Controls.Add(this.splitter1);
         this.Controls.Add(this.sqltb);
         this.Controls.Add(this.toolStrip1);
         this.Controls.Add(this.statusStrip1);
         this.Name = "UserActivityF";
         this.Text = "Useractivity";
         this.Load += new System.EventHandler(this.UserActivityF_Load);
         this.statusStrip1.ResumeLayout(false);
         this.statusStrip1.PerformLayout();
         this.toolStrip1.ResumeLayout(false);
         this.toolStrip1.PerformLayout();
         this.contextMenuStrip1.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      private System.Windows.Forms.StatusStrip statusStrip1;
      private System.Windows.Forms.ToolStripStatusLabel Statuslbl;
      private System.Windows.Forms.ToolStrip toolStrip1;
      private System.Windows.Forms.ToolStripLabel toolStripLabel1;
      private System.Windows.Forms.ToolStripComboBox ServerCB;
      private System.Windows.Forms.ToolStripLabel toolStripLabel2;
      private System.Windows.Forms.ToolStripComboBox DBCB;
      private System.Windows.Forms.ToolStripButton Refreshbtn;
      private SortListView UserLV;
      private System.Windows.Forms.ColumnHeader Hostclm;
      private System.Windows.Forms.ColumnHeader Programclm;
      private System.Windows.Forms.ColumnHeader NTUserclm;
      private System.Windows.Forms.ColumnHeader Loginclm;
      private System.Windows.Forms.ColumnHeader Databaseclm;
      private System.Windows.Forms.ColumnHeader SPIDclm;
      private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
      private System.Windows.Forms.ToolStripMenuItem killToolStripMenuItem;
      private System.Windows.Forms.Splitter splitter1;
      private System.Windows.Forms.TextBox sqltb;
      private System.Windows.Forms.Timer infotimer;
   }
}
