/*
 * Provides an MDI child window for editing SQL and running it against one or more databases chosen
 * in dbListCTL, showing each result set as a stacked control on the Result tab. Two editors hold
 * the text: RichSQLTB with syntax coloring and the plain SQLTB1. The usertf flag decides which one
 * every read, write, search and undo acts on. Running starts one SQLHelper.QueryThread per
 * selected database; qt_OnDone collects result controls into vResultlist and raises
 * DockResultListOk when the last database reports, and timer1 polls that flag to dock the results
 * and re-enable the run buttons. The context menu keeps a numbered history of executed SQL above
 * its items tagged FIXED, and offers find/replace, user replacements, web-service formatting and
 * undo/redo snapshots.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using SQLHelper;
using RTBWrapper;
using System.Runtime.InteropServices;
using System.Xml;

namespace SQLAdministration
{
	/// <summary>
	/// Needs an MdiParent before it loads and before formatting, because SQLF_Load and
	/// sQLBeatifyToolStripMenuItem_Click set that parent's cursor.
	/// </summary>
	public class SQLF : System.Windows.Forms.Form
	{
		/// <summary>
		/// Path of the XML file that DoHighLightRTF reads for keyword, comment and string colors,
		/// built once from the application's startup folder.
		/// </summary>
		private static string fLanguageFile = Application.StartupPath + "\\Language.xml";
		/// <summary>
		/// _server, _dbUser and _dbPassword are refreshed from dbListCTL by InitSQLs before each
		/// run and passed to every QueryThread and result control.
		/// </summary>
		string _server = "";
		string _dbUser = "";
		string _dbPassword = "";
		/// <summary>
		/// Only seeds dbListCTL on load; runs take their database names from the list selection.
		/// </summary>
		string _database = "";
		/// <summary>
		/// Counts the databases a run has been started for; InitSQLs resets it to zero.
		/// </summary>
		int _cursql = 0;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel ButtonPnl;
		private System.Windows.Forms.Button Executebtn;
		private System.Windows.Forms.TabControl SQLControl;
		private System.Windows.Forms.TabPage SQLTP;
		private System.Windows.Forms.TabPage ResultTab;
		/// <summary>
		/// While true, WndProc answers message 0x000f itself instead of passing it on; FileLoad
		/// sets it only around replacing the editor text.
		/// </summary>
		bool paintLocked = false;
		private SQLAdministration.DBListCTL dbListCTL;
		private System.Windows.Forms.Button Savebtn;
		private System.Windows.Forms.Button Loadbtn;
		private System.Windows.Forms.SaveFileDialog saveFileDlg;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.CheckBox ShowInfoChk;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.ContextMenuStrip SQLPM;
		private System.Windows.Forms.TextBox SQLTB1;
		private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.ToolStripMenuItem runToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem sQLBeatifyToolStripMenuItem;
		private System.Windows.Forms.Panel ResultTP1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem replaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem findNextToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem replaceNextToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem unikReplace1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem userReplace3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem userReplace4ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem userReplace5ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem userReplace6ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem userReplace7ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem userReplace8ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem userReaplce9ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem userReplace0ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newWindowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
		private System.Windows.Forms.RichTextBox RichSQLTB;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Button StopBtn;
		private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel Infostatus;
		private System.Windows.Forms.ToolStripProgressBar Workprg;
		private System.Windows.Forms.ToolStripStatusLabel Timesl;
		private System.Windows.Forms.ToolStripMenuItem mangeUserreplaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem1;
		private System.Windows.Forms.Panel CommunityPnl;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.ToolStripMenuItem userReplace2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem parseOnlyToolStripMenuItem;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.ToolStripStatusLabel Lines;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Used by GetCaretLCPosition to send edit-control queries to whichever editor is live and
		/// read their integer replies.
		/// </summary>
		[DllImport("user32")]
		private static extern IntPtr SendMessage(
			HandleRef hWnd, 
			int msg, 
			int wParam, 
			int lParam
			);

		[DllImport("user32")]
		private static extern int GetCaretPos(ref Point lpPoint);


		/// <summary>
		/// Only builds the controls; the editor choice, font, highlighting and the server/database
		/// hand-off wait for SQLF_Load.
		/// </summary>
		public SQLF()
		{
			InitializeComponent();

		}

		// Mono gives the shortcuts of a context menu built in InitializeComponent to none of its items: this window's items take them
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			foreach (ToolStripItem c in SQLPM.Items)
			{
				if (c is ToolStripMenuItem && c.Enabled && ((ToolStripMenuItem)c).ShortcutKeys == keyData)
				{
					c.PerformClick();
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Every fixed SQLPM item and separator carries Tag "FIXED", which HandleSQLMenu and
		/// clearToolStripMenuItem_Click rely on to tell them from history entries. Many shortcut
		/// items start hidden; they still answer their keys, because ProcessCmdKey matches on
		/// Enabled and not Visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQLF));
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.ButtonPnl = new System.Windows.Forms.Panel();
			this.button3 = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.ShowInfoChk = new System.Windows.Forms.CheckBox();
			this.Savebtn = new System.Windows.Forms.Button();
			this.Loadbtn = new System.Windows.Forms.Button();
			this.Executebtn = new System.Windows.Forms.Button();
			this.StopBtn = new System.Windows.Forms.Button();
			this.SQLControl = new System.Windows.Forms.TabControl();
			this.SQLPM = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.runToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sQLBeatifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.findNextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.replaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.replaceNextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mangeUserreplaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.unikReplace1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userReplace2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userReplace3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userReplace4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userReplace5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userReplace6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userReplace7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userReplace8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userReaplce9ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userReplace0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.parseOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SQLTP = new System.Windows.Forms.TabPage();
			this.RichSQLTB = new System.Windows.Forms.RichTextBox();
			this.SQLTB1 = new System.Windows.Forms.TextBox();
			this.ResultTab = new System.Windows.Forms.TabPage();
			this.ResultTP1 = new System.Windows.Forms.Panel();
			this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.Infostatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.Lines = new System.Windows.Forms.ToolStripStatusLabel();
			this.Workprg = new System.Windows.Forms.ToolStripProgressBar();
			this.Timesl = new System.Windows.Forms.ToolStripStatusLabel();
			this.CommunityPnl = new System.Windows.Forms.Panel();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.dbListCTL = new SQLAdministration.DBListCTL();
			this.ButtonPnl.SuspendLayout();
			this.SQLControl.SuspendLayout();
			this.SQLPM.SuspendLayout();
			this.SQLTP.SuspendLayout();
			this.ResultTab.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(191, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 346);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// ButtonPnl
			// 
			this.ButtonPnl.Controls.Add(this.button3);
			this.ButtonPnl.Controls.Add(this.checkBox1);
			this.ButtonPnl.Controls.Add(this.ShowInfoChk);
			this.ButtonPnl.Controls.Add(this.Savebtn);
			this.ButtonPnl.Controls.Add(this.Loadbtn);
			this.ButtonPnl.Controls.Add(this.Executebtn);
			this.ButtonPnl.Controls.Add(this.StopBtn);
			this.ButtonPnl.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPnl.Location = new System.Drawing.Point(194, 316);
			this.ButtonPnl.Name = "ButtonPnl";
			this.ButtonPnl.Size = new System.Drawing.Size(542, 30);
			this.ButtonPnl.TabIndex = 3;
			this.ButtonPnl.DoubleClick += new System.EventHandler(this.ButtonPnl_DoubleClick);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(148, 36);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 23);
			this.button3.TabIndex = 6;
			this.button3.Text = "&T";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(258, 8);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(81, 17);
			this.checkBox1.TabIndex = 3;
			this.checkBox1.Text = "Sync select";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.Visible = false;
			// 
			// ShowInfoChk
			// 
			this.ShowInfoChk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ShowInfoChk.AutoSize = true;
			this.ShowInfoChk.Location = new System.Drawing.Point(339, 8);
			this.ShowInfoChk.Name = "ShowInfoChk";
			this.ShowInfoChk.Size = new System.Drawing.Size(73, 17);
			this.ShowInfoChk.TabIndex = 4;
			this.ShowInfoChk.Text = "Show info";
			this.ShowInfoChk.UseVisualStyleBackColor = true;
			this.ShowInfoChk.CheckedChanged += new System.EventHandler(this.ShowInfoChk_CheckedChanged);
			// 
			// Savebtn
			// 
			this.Savebtn.Image = ((System.Drawing.Image)(resources.GetObject("Savebtn.Image")));
			this.Savebtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Savebtn.Location = new System.Drawing.Point(60, 4);
			this.Savebtn.Name = "Savebtn";
			this.Savebtn.Size = new System.Drawing.Size(57, 23);
			this.Savebtn.TabIndex = 2;
			this.Savebtn.Text = "&Save";
			this.Savebtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Savebtn.UseVisualStyleBackColor = true;
			this.Savebtn.Click += new System.EventHandler(this.Savebtn_Click);
			// 
			// Loadbtn
			// 
			this.Loadbtn.Image = ((System.Drawing.Image)(resources.GetObject("Loadbtn.Image")));
			this.Loadbtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Loadbtn.Location = new System.Drawing.Point(4, 4);
			this.Loadbtn.Name = "Loadbtn";
			this.Loadbtn.Size = new System.Drawing.Size(57, 23);
			this.Loadbtn.TabIndex = 1;
			this.Loadbtn.Text = "&Load";
			this.Loadbtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Loadbtn.UseVisualStyleBackColor = true;
			this.Loadbtn.Click += new System.EventHandler(this.Loadbtn_Click);
			// 
			// Executebtn
			// 
			this.Executebtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Executebtn.Image = ((System.Drawing.Image)(resources.GetObject("Executebtn.Image")));
			this.Executebtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Executebtn.Location = new System.Drawing.Point(472, 3);
			this.Executebtn.Name = "Executebtn";
			this.Executebtn.Size = new System.Drawing.Size(67, 23);
			this.Executebtn.TabIndex = 0;
			this.Executebtn.Text = "&Execute";
			this.Executebtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Executebtn.UseVisualStyleBackColor = true;
			this.Executebtn.Click += new System.EventHandler(this.Executebtn_Click);
			// 
			// StopBtn
			// 
			this.StopBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.StopBtn.Enabled = false;
			this.StopBtn.Image = ((System.Drawing.Image)(resources.GetObject("StopBtn.Image")));
			this.StopBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.StopBtn.Location = new System.Drawing.Point(414, 3);
			this.StopBtn.Name = "StopBtn";
			this.StopBtn.Size = new System.Drawing.Size(57, 23);
			this.StopBtn.TabIndex = 7;
			this.StopBtn.Text = "St&op";
			this.StopBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.StopBtn.UseVisualStyleBackColor = true;
			this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
			// 
			// SQLControl
			// 
			this.SQLControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.SQLControl.ContextMenuStrip = this.SQLPM;
			this.SQLControl.Controls.Add(this.SQLTP);
			this.SQLControl.Controls.Add(this.ResultTab);
			this.SQLControl.Location = new System.Drawing.Point(194, 0);
			this.SQLControl.MinimumSize = new System.Drawing.Size(400, 0);
			this.SQLControl.Name = "SQLControl";
			this.SQLControl.SelectedIndex = 0;
			this.SQLControl.Size = new System.Drawing.Size(542, 318);
			this.SQLControl.TabIndex = 1;
			this.SQLControl.SelectedIndexChanged += new System.EventHandler(this.SQLControl_SelectedIndexChanged);
			// 
			// SQLPM
			// 
			this.SQLPM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																				   this.toolStripMenuItem1,
																				   this.clearToolStripMenuItem,
																				   this.runToolStripMenuItem,
																				   this.stopToolStripMenuItem,
																				   this.sQLBeatifyToolStripMenuItem,
																				   this.newWindowToolStripMenuItem,
																				   this.toolStripMenuItem2,
																				   this.searchToolStripMenuItem,
																				   this.findNextToolStripMenuItem,
																				   this.replaceToolStripMenuItem,
																				   this.replaceNextToolStripMenuItem,
																				   this.mangeUserreplaceToolStripMenuItem,
																				   this.unikReplace1ToolStripMenuItem,
																				   this.userReplace2ToolStripMenuItem,
																				   this.userReplace3ToolStripMenuItem,
																				   this.userReplace4ToolStripMenuItem,
																				   this.userReplace5ToolStripMenuItem,
																				   this.userReplace6ToolStripMenuItem,
																				   this.userReplace7ToolStripMenuItem,
																				   this.userReplace8ToolStripMenuItem,
																				   this.userReaplce9ToolStripMenuItem,
																				   this.userReplace0ToolStripMenuItem,
																				   this.undoToolStripMenuItem,
																				   this.redoToolStripMenuItem,
																				   this.zoomInToolStripMenuItem,
																				   this.zoomOutToolStripMenuItem,
																				   this.selectAllToolStripMenuItem,
																				   this.redoToolStripMenuItem1,
																				   this.parseOnlyToolStripMenuItem});
			this.SQLPM.Name = "contextMenuStrip1";
			this.SQLPM.Size = new System.Drawing.Size(223, 588);
			this.SQLPM.Opening += new System.ComponentModel.CancelEventHandler(this.SQLPM_Opening);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(219, 6);
			this.toolStripMenuItem1.Tag = "FIXED";
			// 
			// clearToolStripMenuItem
			// 
			this.clearToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("clearToolStripMenuItem.Image")));
			this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
			this.clearToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.clearToolStripMenuItem.Tag = "FIXED";
			this.clearToolStripMenuItem.Text = "Clear (menu SQL's)";
			this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
			// 
			// runToolStripMenuItem
			// 
			this.runToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("runToolStripMenuItem.Image")));
			this.runToolStripMenuItem.Name = "runToolStripMenuItem";
			this.runToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.runToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.runToolStripMenuItem.Tag = "FIXED";
			this.runToolStripMenuItem.Text = "Run";
			this.runToolStripMenuItem.Click += new System.EventHandler(this.Executebtn_Click);
			// 
			// stopToolStripMenuItem
			// 
			this.stopToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("stopToolStripMenuItem.Image")));
			this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
			this.stopToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
				| System.Windows.Forms.Keys.E)));
			this.stopToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.stopToolStripMenuItem.Tag = "FIXED";
			this.stopToolStripMenuItem.Text = "Stop";
			this.stopToolStripMenuItem.Click += new System.EventHandler(this.StopBtn_Click);
			// 
			// sQLBeatifyToolStripMenuItem
			// 
			this.sQLBeatifyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sQLBeatifyToolStripMenuItem.Image")));
			this.sQLBeatifyToolStripMenuItem.Name = "sQLBeatifyToolStripMenuItem";
			this.sQLBeatifyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
			this.sQLBeatifyToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.sQLBeatifyToolStripMenuItem.Tag = "FIXED";
			this.sQLBeatifyToolStripMenuItem.Text = "SQL beatify";
			this.sQLBeatifyToolStripMenuItem.Click += new System.EventHandler(this.sQLBeatifyToolStripMenuItem_Click);
			// 
			// newWindowToolStripMenuItem
			// 
			this.newWindowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newWindowToolStripMenuItem.Image")));
			this.newWindowToolStripMenuItem.Name = "newWindowToolStripMenuItem";
			this.newWindowToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.newWindowToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.newWindowToolStripMenuItem.Tag = "FIXED";
			this.newWindowToolStripMenuItem.Text = "New SQL window";
			this.newWindowToolStripMenuItem.Click += new System.EventHandler(this.newWindowToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(219, 6);
			this.toolStripMenuItem2.Tag = "FIXED";
			// 
			// searchToolStripMenuItem
			// 
			this.searchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("searchToolStripMenuItem.Image")));
			this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
			this.searchToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
			this.searchToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.searchToolStripMenuItem.Tag = "FIXED";
			this.searchToolStripMenuItem.Text = "Find";
			this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
			// 
			// findNextToolStripMenuItem
			// 
			this.findNextToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("findNextToolStripMenuItem.Image")));
			this.findNextToolStripMenuItem.Name = "findNextToolStripMenuItem";
			this.findNextToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.findNextToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.findNextToolStripMenuItem.Tag = "FIXED";
			this.findNextToolStripMenuItem.Text = "Find Next";
			this.findNextToolStripMenuItem.Click += new System.EventHandler(this.findNextToolStripMenuItem_Click);
			// 
			// replaceToolStripMenuItem
			// 
			this.replaceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("replaceToolStripMenuItem.Image")));
			this.replaceToolStripMenuItem.Name = "replaceToolStripMenuItem";
			this.replaceToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.replaceToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.replaceToolStripMenuItem.Tag = "FIXED";
			this.replaceToolStripMenuItem.Text = "Replace";
			this.replaceToolStripMenuItem.Click += new System.EventHandler(this.replaceToolStripMenuItem_Click);
			// 
			// replaceNextToolStripMenuItem
			// 
			this.replaceNextToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("replaceNextToolStripMenuItem.Image")));
			this.replaceNextToolStripMenuItem.Name = "replaceNextToolStripMenuItem";
			this.replaceNextToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
			this.replaceNextToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.replaceNextToolStripMenuItem.Tag = "FIXED";
			this.replaceNextToolStripMenuItem.Text = "Replace Next";
			this.replaceNextToolStripMenuItem.Click += new System.EventHandler(this.replaceNextToolStripMenuItem_Click);
			// 
			// mangeUserreplaceToolStripMenuItem
			// 
			this.mangeUserreplaceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mangeUserreplaceToolStripMenuItem.Image")));
			this.mangeUserreplaceToolStripMenuItem.Name = "mangeUserreplaceToolStripMenuItem";
			this.mangeUserreplaceToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
			this.mangeUserreplaceToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.mangeUserreplaceToolStripMenuItem.Tag = "FIXED";
			this.mangeUserreplaceToolStripMenuItem.Text = "Manage Userreplace";
			this.mangeUserreplaceToolStripMenuItem.Click += new System.EventHandler(this.mangeUserreplaceToolStripMenuItem_Click);
			// 
			// unikReplace1ToolStripMenuItem
			// 
			this.unikReplace1ToolStripMenuItem.Name = "unikReplace1ToolStripMenuItem";
			this.unikReplace1ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D1)));
			this.unikReplace1ToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.unikReplace1ToolStripMenuItem.Tag = "FIXED";
			this.unikReplace1ToolStripMenuItem.Text = "User replace 1";
			this.unikReplace1ToolStripMenuItem.Visible = false;
			this.unikReplace1ToolStripMenuItem.Click += new System.EventHandler(this.unikReplace1ToolStripMenuItem_Click);
			// 
			// userReplace2ToolStripMenuItem
			// 
			this.userReplace2ToolStripMenuItem.Name = "userReplace2ToolStripMenuItem";
			this.userReplace2ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D2)));
			this.userReplace2ToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
			this.userReplace2ToolStripMenuItem.Tag = "FIXED";
			this.userReplace2ToolStripMenuItem.Text = "User replace 2";
			this.userReplace2ToolStripMenuItem.Visible = false;
			this.userReplace2ToolStripMenuItem.Click += new System.EventHandler(this.userReplace2ToolStripMenuItem_Click);
			// 
			// userReplace3ToolStripMenuItem
			// 
			this.userReplace3ToolStripMenuItem.Name = "userReplace3ToolStripMenuItem";
			this.userReplace3ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D3)));
			this.userReplace3ToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.userReplace3ToolStripMenuItem.Tag = "FIXED";
			this.userReplace3ToolStripMenuItem.Text = "User replace 3";
			this.userReplace3ToolStripMenuItem.Visible = false;
			this.userReplace3ToolStripMenuItem.Click += new System.EventHandler(this.userReplace3ToolStripMenuItem_Click);
			// 
			// userReplace4ToolStripMenuItem
			// 
			this.userReplace4ToolStripMenuItem.Name = "userReplace4ToolStripMenuItem";
			this.userReplace4ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D4)));
			this.userReplace4ToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.userReplace4ToolStripMenuItem.Tag = "FIXED";
			this.userReplace4ToolStripMenuItem.Text = "User replace 4";
			this.userReplace4ToolStripMenuItem.Visible = false;
			this.userReplace4ToolStripMenuItem.Click += new System.EventHandler(this.userReplace4ToolStripMenuItem_Click);
			// 
			// userReplace5ToolStripMenuItem
			// 
			this.userReplace5ToolStripMenuItem.Name = "userReplace5ToolStripMenuItem";
			this.userReplace5ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D5)));
			this.userReplace5ToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.userReplace5ToolStripMenuItem.Tag = "FIXED";
			this.userReplace5ToolStripMenuItem.Text = "User replace 5";
			this.userReplace5ToolStripMenuItem.Visible = false;
			this.userReplace5ToolStripMenuItem.Click += new System.EventHandler(this.userReplace5ToolStripMenuItem_Click);
			// 
			// userReplace6ToolStripMenuItem
			// 
			this.userReplace6ToolStripMenuItem.Name = "userReplace6ToolStripMenuItem";
			this.userReplace6ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D6)));
			this.userReplace6ToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.userReplace6ToolStripMenuItem.Tag = "FIXED";
			this.userReplace6ToolStripMenuItem.Text = "User replace 6";
			this.userReplace6ToolStripMenuItem.Visible = false;
			this.userReplace6ToolStripMenuItem.Click += new System.EventHandler(this.userReplace6ToolStripMenuItem_Click);
			// 
			// userReplace7ToolStripMenuItem
			// 
			this.userReplace7ToolStripMenuItem.Name = "userReplace7ToolStripMenuItem";
			this.userReplace7ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D7)));
			this.userReplace7ToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.userReplace7ToolStripMenuItem.Tag = "FIXED";
			this.userReplace7ToolStripMenuItem.Text = "User replace 7";
			this.userReplace7ToolStripMenuItem.Visible = false;
			this.userReplace7ToolStripMenuItem.Click += new System.EventHandler(this.userReplace7ToolStripMenuItem_Click);
			// 
			// userReplace8ToolStripMenuItem
			// 
			this.userReplace8ToolStripMenuItem.Name = "userReplace8ToolStripMenuItem";
			this.userReplace8ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D8)));
			this.userReplace8ToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.userReplace8ToolStripMenuItem.Tag = "FIXED";
			this.userReplace8ToolStripMenuItem.Text = "User replace 8";
			this.userReplace8ToolStripMenuItem.Visible = false;
			this.userReplace8ToolStripMenuItem.Click += new System.EventHandler(this.userReplace8ToolStripMenuItem_Click);
			// 
			// userReaplce9ToolStripMenuItem
			// 
			this.userReaplce9ToolStripMenuItem.Name = "userReaplce9ToolStripMenuItem";
			this.userReaplce9ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D9)));
			this.userReaplce9ToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.userReaplce9ToolStripMenuItem.Tag = "FIXED";
			this.userReaplce9ToolStripMenuItem.Text = "User replace 9";
			this.userReaplce9ToolStripMenuItem.Visible = false;
			this.userReaplce9ToolStripMenuItem.Click += new System.EventHandler(this.userReaplce9ToolStripMenuItem_Click);
			// 
			// userReplace0ToolStripMenuItem
			// 
			this.userReplace0ToolStripMenuItem.Name = "userReplace0ToolStripMenuItem";
			this.userReplace0ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D0)));
			this.userReplace0ToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.userReplace0ToolStripMenuItem.Tag = "FIXED";
			this.userReplace0ToolStripMenuItem.Text = "User replace 0";
			this.userReplace0ToolStripMenuItem.Visible = false;
			this.userReplace0ToolStripMenuItem.Click += new System.EventHandler(this.userReplace0ToolStripMenuItem_Click);
			// 
			// undoToolStripMenuItem
			// 
			this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.undoToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.undoToolStripMenuItem.Tag = "FIXED";
			this.undoToolStripMenuItem.Text = "Undo";
			this.undoToolStripMenuItem.Visible = false;
			this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
			// 
			// redoToolStripMenuItem
			// 
			this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
			this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
				| System.Windows.Forms.Keys.Z)));
			this.redoToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.redoToolStripMenuItem.Tag = "FIXED";
			this.redoToolStripMenuItem.Text = "Redo";
			this.redoToolStripMenuItem.Visible = false;
			this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
			// 
			// zoomInToolStripMenuItem
			// 
			this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
			this.zoomInToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
			this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.zoomInToolStripMenuItem.Tag = "FIXED";
			this.zoomInToolStripMenuItem.Text = "Zoom in";
			this.zoomInToolStripMenuItem.Visible = false;
			this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
			// 
			// zoomOutToolStripMenuItem
			// 
			this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
			this.zoomOutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.zoomOutToolStripMenuItem.Tag = "FIXED";
			this.zoomOutToolStripMenuItem.Text = "Zoom out";
			this.zoomOutToolStripMenuItem.Visible = false;
			this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
			// 
			// selectAllToolStripMenuItem
			// 
			this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
			this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.selectAllToolStripMenuItem.Tag = "FIXED";
			this.selectAllToolStripMenuItem.Text = "Select All";
			this.selectAllToolStripMenuItem.Visible = false;
			this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
			// 
			// redoToolStripMenuItem1
			// 
			this.redoToolStripMenuItem1.Name = "redoToolStripMenuItem1";
			this.redoToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
			this.redoToolStripMenuItem1.Size = new System.Drawing.Size(222, 22);
			this.redoToolStripMenuItem1.Tag = "FIXED";
			this.redoToolStripMenuItem1.Text = "Redo";
			this.redoToolStripMenuItem1.Visible = false;
			this.redoToolStripMenuItem1.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
			// 
			// parseOnlyToolStripMenuItem
			// 
			this.parseOnlyToolStripMenuItem.Name = "parseOnlyToolStripMenuItem";
			this.parseOnlyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
			this.parseOnlyToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.parseOnlyToolStripMenuItem.Tag = "FIXED";
			this.parseOnlyToolStripMenuItem.Text = "Parse only";
			this.parseOnlyToolStripMenuItem.Visible = false;
			this.parseOnlyToolStripMenuItem.Click += new System.EventHandler(this.parseOnlyToolStripMenuItem_Click);
			// 
			// SQLTP
			// 
			this.SQLTP.Controls.Add(this.RichSQLTB);
			this.SQLTP.Controls.Add(this.SQLTB1);
			this.SQLTP.Location = new System.Drawing.Point(4, 22);
			this.SQLTP.Name = "SQLTP";
			this.SQLTP.Padding = new System.Windows.Forms.Padding(3);
			this.SQLTP.Size = new System.Drawing.Size(534, 292);
			this.SQLTP.TabIndex = 0;
			this.SQLTP.Text = "SQL";
			this.SQLTP.UseVisualStyleBackColor = true;
			// 
			// RichSQLTB
			// 
			this.RichSQLTB.AcceptsTab = true;
			this.RichSQLTB.ContextMenuStrip = this.SQLPM;
			this.RichSQLTB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RichSQLTB.EnableAutoDragDrop = true;
			this.RichSQLTB.HideSelection = false;
			this.RichSQLTB.Location = new System.Drawing.Point(3, 3);
			this.RichSQLTB.Name = "RichSQLTB";
			this.RichSQLTB.Size = new System.Drawing.Size(528, 286);
			this.RichSQLTB.TabIndex = 1;
			this.RichSQLTB.Text = "";
			this.RichSQLTB.WordWrap = false;
			this.RichSQLTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SQLTB_KeyDown_1);
			this.RichSQLTB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SQLTB_KeyPress);
			// 
			// SQLTB1
			// 
			this.SQLTB1.AllowDrop = true;
			this.SQLTB1.ContextMenuStrip = this.SQLPM;
			this.SQLTB1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SQLTB1.HideSelection = false;
			this.SQLTB1.Location = new System.Drawing.Point(3, 3);
			this.SQLTB1.Multiline = true;
			this.SQLTB1.Name = "SQLTB1";
			this.SQLTB1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.SQLTB1.Size = new System.Drawing.Size(528, 286);
			this.SQLTB1.TabIndex = 0;
			this.SQLTB1.Visible = false;
			this.SQLTB1.WordWrap = false;
			this.SQLTB1.DragDrop += new System.Windows.Forms.DragEventHandler(this.SQLTB1_DragDrop);
			this.SQLTB1.DragEnter += new System.Windows.Forms.DragEventHandler(this.SQLTB1_DragEnter);
			this.SQLTB1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SQLTB1_KeyPress);
			this.SQLTB1.TextChanged += new System.EventHandler(this.SQLTB1_TextChanged);
			this.SQLTB1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SQLTB_KeyDown);
			// 
			// ResultTab
			// 
			this.ResultTab.Controls.Add(this.ResultTP1);
			this.ResultTab.Location = new System.Drawing.Point(4, 22);
			this.ResultTab.Name = "ResultTab";
			this.ResultTab.Padding = new System.Windows.Forms.Padding(3);
			this.ResultTab.Size = new System.Drawing.Size(395, 292);
			this.ResultTab.TabIndex = 1;
			this.ResultTab.Text = "Result";
			this.ResultTab.UseVisualStyleBackColor = true;
			// 
			// ResultTP1
			// 
			this.ResultTP1.AutoScroll = true;
			this.ResultTP1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ResultTP1.Location = new System.Drawing.Point(3, 3);
			this.ResultTP1.Name = "ResultTP1";
			this.ResultTP1.Size = new System.Drawing.Size(389, 286);
			this.ResultTP1.TabIndex = 0;
			// 
			// saveFileDlg
			// 
			this.saveFileDlg.DefaultExt = "sql";
			this.saveFileDlg.Filter = "SQL files|*.sql|All files|*.*";
			this.saveFileDlg.RestoreDirectory = true;
			this.saveFileDlg.Title = "Save file...";
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "*.sqk";
			this.openFileDialog.Filter = "SQL files|*.sql|All files|*.*";
			this.openFileDialog.RestoreDirectory = true;
			this.openFileDialog.Title = "Open file...";
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																						 this.Infostatus,
																						 this.Lines,
																						 this.Workprg,
																						 this.Timesl});
			this.statusStrip.Location = new System.Drawing.Point(0, 346);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(736, 22);
			this.statusStrip.TabIndex = 4;
			this.statusStrip.Text = "statusStrip1";
			// 
			// Infostatus
			// 
			this.Infostatus.AutoSize = false;
			this.Infostatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.Infostatus.Name = "Infostatus";
			this.Infostatus.Size = new System.Drawing.Size(109, 17);
			this.Infostatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Lines
			// 
			this.Lines.AutoSize = false;
			this.Lines.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.Lines.Name = "Lines";
			this.Lines.Size = new System.Drawing.Size(60, 17);
			this.Lines.Text = " ";
			// 
			// Workprg
			// 
			this.Workprg.AutoSize = false;
			this.Workprg.Name = "Workprg";
			this.Workprg.Size = new System.Drawing.Size(100, 16);
			// 
			// Timesl
			// 
			this.Timesl.AutoSize = false;
			this.Timesl.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
			this.Timesl.Name = "Timesl";
			this.Timesl.Size = new System.Drawing.Size(60, 17);
			// 
			// CommunityPnl
			// 
			this.CommunityPnl.Dock = System.Windows.Forms.DockStyle.Right;
			this.CommunityPnl.Location = new System.Drawing.Point(736, 0);
			this.CommunityPnl.Name = "CommunityPnl";
			this.CommunityPnl.Size = new System.Drawing.Size(0, 346);
			this.CommunityPnl.TabIndex = 5;
			this.CommunityPnl.Visible = false;
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter2.Location = new System.Drawing.Point(733, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(3, 316);
			this.splitter2.TabIndex = 6;
			this.splitter2.TabStop = false;
			this.splitter2.Visible = false;
			// 
			// timer2
			// 
			this.timer2.Enabled = true;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// dbListCTL
			// 
			this.dbListCTL.database = "";
			this.dbListCTL.dbPassword = "";
			this.dbListCTL.dbUser = "";
			this.dbListCTL.Dock = System.Windows.Forms.DockStyle.Left;
			this.dbListCTL.Location = new System.Drawing.Point(0, 0);
			this.dbListCTL.Name = "dbListCTL";
			this.dbListCTL.server = "";
			this.dbListCTL.ShowFullInfo = true;
			this.dbListCTL.Size = new System.Drawing.Size(191, 346);
			this.dbListCTL.TabIndex = 0;
			// 
			// SQLF
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(736, 368);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.ButtonPnl);
			this.Controls.Add(this.SQLControl);
			this.Controls.Add(this.CommunityPnl);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.dbListCTL);
			this.Controls.Add(this.statusStrip);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SQLF";
			this.Text = "SQLF";
			this.Resize += new System.EventHandler(this.SQLF_Resize);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SQLF_FormClosing);
			this.Load += new System.EventHandler(this.SQLF_Load);
			this.ButtonPnl.ResumeLayout(false);
			this.ButtonPnl.PerformLayout();
			this.SQLControl.ResumeLayout(false);
			this.SQLPM.ResumeLayout(false);
			this.SQLTP.ResumeLayout(false);
			this.SQLTP.PerformLayout();
			this.ResultTab.ResumeLayout(false);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Read by SQLF_Load: when non-empty it becomes dbListCTL.server, so it must be set before
		/// Show, as newWindowToolStripMenuItem_Click does.
		/// </summary>
		public string Server
		{
			get
			{
				return _server;
			}
			set
			{
				_server = value;
			}
		}


		/// <summary>
		/// Read by SQLF_Load: when non-empty it becomes dbListCTL.Database, so it must be set
		/// before the form loads.
		/// </summary>
		public string Database
		{
			get
			{
				return _database;
			}
			set
			{
				_database = value;
			}

		}




		/// <summary>
		/// Reads or replaces the whole text of the live editor; unlike SetSQL, setting it here does
		/// not recolor RichSQLTB.
		/// </summary>
		public string SQL
		{
			get
			{
				if (usertf)return RichSQLTB.Text;
				else return SQLTB1.Text;
			}
			set
			{
				if (usertf) RichSQLTB.Text = value;
				else SQLTB1.Text = value;
			}
		}

		/// <summary>
		/// Shared search cursor. DoSearch starts at this index and moves it past each match. The
		/// find and replace handlers reset it to 0 to wrap, and opening the Find or Replace dialog
		/// sets it to the caret.
		/// </summary>
		private int vStartPos = 0;
		/// <summary>
		/// Result of one DoSearch call; Startpos and Length index the live editor's text and mean
		/// something only when Found is true.
		/// </summary>
		private class fSearch
		{
			int _startpos = 0;
			int _length = 0;
			bool _found = false;

			public int Startpos
			{
				get
				{
					return _startpos;
				}
				set
				{
					_startpos = value;
				}
			}

			public int Length
			{
				get
				{
					return _length;
				}
				set
				{
					_length = value;
				}
			}

			public bool Found
			{
				get
				{
					return _found;
				}
				set
				{
					_found = value;
				}
			}

		}



		/// <summary>
		/// Remembered by DoSearch and the replace methods, so Find Next and Replace Next can repeat
		/// the last dialog action without reopening it.
		/// </summary>
		private string fLastSearch = "";
		private string fLastReplace = "";
		private bool fIgnorecaseSearch = true;
		/// <summary>
		/// Snapshots of the editor text and caret. They are pushed before formatting and at
		/// word-ending keystrokes, and read back by undo and redo.
		/// </summary>
		private UndoList fUndoList = new UndoList();
		/// <summary>
		/// Selects the next match after vStartPos. When none remains it wraps once to the start of
		/// the text, so a match before the cursor is still found. With no match anywhere, the
		/// selection stays as it was.
		/// </summary>
		private void ff_OnSearch(string aSearchValue,bool aIgnoreCase)
		{
			fSearch fs = DoSearch(aSearchValue,aIgnoreCase);

			if (fs.Found)
			{
				if (usertf)
				{
					RichSQLTB.Select(fs.Startpos,fs.Length);
				}
				else SQLTB1.Select(fs.Startpos,fs.Length); 
			}
			else
			{
				vStartPos=0;
				fs = DoSearch(aSearchValue,aIgnoreCase);
				if (fs.Found)
				{
					if (usertf)
					{
						RichSQLTB.Select(fs.Startpos,fs.Length);
					}
					else SQLTB1.Select(fs.Startpos,fs.Length); 

				}

			}
			
		}

		/// <summary>
		/// Replaces every match from the start of the text. vStartPos moves to the end of each
		/// inserted value, so a replacement that contains the search text is not matched again.
		/// Replacing "a" with "aa" in "a a" gives "aa a" with the cursor at 2, then "aa aa" with
		/// the cursor at 5, and the loop stops.
		/// </summary>
		private void ff_OnReplaceAll(string aSearchValue, string aReplaceValue,bool aIgnoreCase)
		{
			vStartPos=0;
			fSearch fs = DoSearch(aSearchValue,aIgnoreCase);
			while (fs.Found)
			{
				if (usertf)
				{
					RichSQLTB.SelectionStart = fs.Startpos;
					RichSQLTB.SelectionLength = fs.Length;
					RichSQLTB.SelectedText = aReplaceValue;
				}
				else
				{
					SQLTB1.SelectionStart = fs.Startpos;
					SQLTB1.SelectionLength = fs.Length;
					SQLTB1.SelectedText = aReplaceValue;
		
				} 
				vStartPos = fs.Startpos + aReplaceValue.Length; // - search on after the replacement
				fs = DoSearch(aSearchValue,aIgnoreCase);
				fLastReplace = aReplaceValue;
			}
			// Leaves the cursor at 0 so the next find starts from the top.
			vStartPos=0;
		}

		/// <summary>
		/// Replaces the next match after vStartPos, wrapping to the start once like ff_OnSearch,
		/// and recolors RichSQLTB after the edit.
		/// </summary>
		private void ff_OnReplace(string aSearchValue, string aReplaceValue,bool aIgnoreCase)
		{
			fSearch fs = DoSearch(aSearchValue,aIgnoreCase);
			if (fs.Found)
			{
				if (usertf)
				{
					RichSQLTB.SelectionStart = fs.Startpos;
					RichSQLTB.SelectionLength = fs.Length;
					RichSQLTB.SelectedText = aReplaceValue;
					DoColors();
				}
				else
				{
					SQLTB1.SelectionStart = fs.Startpos;
					SQLTB1.SelectionLength = fs.Length;
					SQLTB1.SelectedText = aReplaceValue;
		
				} 
				vStartPos = fs.Startpos + aReplaceValue.Length;
				fLastReplace = aReplaceValue;
			}
			else
			{
				vStartPos=0;
				fs = DoSearch(aSearchValue,aIgnoreCase);
				if (fs.Found)
				{
					if (usertf)
					{
						RichSQLTB.SelectionStart = fs.Startpos;
						RichSQLTB.SelectionLength = fs.Length;
						RichSQLTB.SelectedText = aReplaceValue;
						DoColors();
					}
					else
					{
						SQLTB1.SelectionStart = fs.Startpos;
						SQLTB1.SelectionLength = fs.Length;
						SQLTB1.SelectedText = aReplaceValue;
					} 
					vStartPos = fs.Startpos + aReplaceValue.Length;
					fLastReplace = aReplaceValue;
				}
			}
		}

		/// <summary>
		/// Finds aSearchValue in the live editor from vStartPos. With aIgnoreCase both strings are
		/// upper-cased first. Example: in "abc ABC", ignoring case, calls from 0 return 0 and then
		/// 4 (cursor 3, then 7). A third call finds nothing, because 7 is not below the length 7. A
		/// cursor at or past the end returns Found false without searching.
		/// </summary>
		private fSearch DoSearch(string aSearchValue,bool aIgnoreCase)
		{
			fSearch rc = new fSearch();

			fLastSearch = aSearchValue;
			fIgnorecaseSearch = aIgnoreCase;

			string svalue  = SQLTB1.Text;
			if (usertf)svalue = RichSQLTB.Text;
			string aval = aSearchValue;
			if (aIgnoreCase)
			{
				svalue = svalue.ToUpper();
				aval = aval.ToUpper();
			}
			
			if (vStartPos<svalue.Length)
			{
				int p = svalue.IndexOf(aval,vStartPos);
				if (p>=0)
				{
					rc.Found = true;
					int l = aval.Length; 
					vStartPos=p+l;
					rc.Startpos = p;
					rc.Length = l;
				}
				else
				{
					rc.Found = false;
					rc.Startpos = 0;
				}
			}
			else rc.Found = false;
			return rc;
		}


		/// <summary>
		/// Orders database names ascending, ignoring case; ExecuteSQLs sorts the selected names
		/// with it before starting queries.
		/// </summary>
		public class DBReverserClass:IComparer
		{
			int IComparer.Compare(Object x, Object y)
			{
				return ((new CaseInsensitiveComparer()).Compare(x,y));
			}
		}

		DBReverserClass reverser = new DBReverserClass();

		/// <summary>
		/// Asks each started QueryThread to stop, then re-enables Execute and Run; it does not wait
		/// for the threads.
		/// </summary>
		void KillQueryThreads()
		{
			foreach(SQLHelper.QueryThread aqueryThread in QueryThreads)
			{
				aqueryThread.Stop();
			}
			SetRunButtons(true);
		}


		/// <summary>
		/// Orders result controls and splitters by their Tag, which qt_OnDone sets to
		/// "database|number".
		/// </summary>
		public class ResultReverserClass:IComparer
		{
			/// <summary>
			/// Compares database names ignoring case, then the numbers as integers. "Sales|4"
			/// against "sales|3" gives 1, so the entry numbered 3 comes first. A tag without a '|'
			/// or a numeric part makes the pair compare equal.
			/// </summary>
			private int compareTag(Object x, Object y)
			{
				try 
				{
					string[] xstrtmp = x.ToString().Split('|');
					string[] ystrtmp = y.ToString().Split('|');
					int f1 = (new CaseInsensitiveComparer()).Compare(xstrtmp[0],ystrtmp[0]);  
					if (f1 == 0)
					{
						return Convert.ToInt32(xstrtmp[1])-Convert.ToInt32(ystrtmp[1]);
					}
					return f1;
				}  
				catch{return 0;}
			}

			/// <summary>
			/// Items that are not controls, or controls without a Tag, compare equal to everything.
			/// </summary>
			int IComparer.Compare(Object x, Object y)
			{
				if ((x is Control) && (y is Control))
				{
					if (((Control)x).Tag != null && ((Control)y).Tag != null) return compareTag(((Control)x).Tag,((Control)y).Tag); else return 0;
				}
				return 0;
			}

		}

		ResultReverserClass resultreverser = new ResultReverserClass();


		/// <summary>
		/// fDoSQLCount holds the run's database count minus one and fResultCount counts qt_OnDone
		/// calls, so the run is complete once fResultCount exceeds fDoSQLCount.
		/// </summary>
		int fDoSQLCount = 0;
		int fResultCount = 0;
		/// <summary>
		/// Called when one database's query ends, with a reader on success or null on error. Each
		/// result set gets a SQLDBResult and a Splitter in vResultlist; docking waits for
		/// timer1_Tick. With vResultNo 1 the result is tagged "db|2" and its splitter "db|3", the
		/// next pair "db|4" and "db|5", so sorting keeps each splitter right after its result.
		/// </summary>
		private void qt_OnDone(int result, System.Data.SqlClient.SqlDataReader SQLReader, SQLHelper.QueryThread aQueryThread,string aSQL)
		{
			if (SQLReader != null)
			{
				// One timestamp for all results of this reader; it is passed, with the run's start
				// time vStart, to each result control.
				System.DateTime dt = System.DateTime.Now;
				bool firstresult = SQLReader.Read();
				bool nextresult = firstresult;
				// Leading result sets whose first Read returns false still get a result control.
				// The loop moves on with NextResult until a set yields a row or none are left;
				// when none are left, firstresult is false and both loops end.
				while (!nextresult)
				{
					SQLDBResult asqlr = new SQLDBResult();
					asqlr.Tag = aQueryThread.Database+"|"+(vResultNo*2).ToString();
					vResultNo++;
					asqlr.server   = aQueryThread.Server;
					asqlr.database = aQueryThread.Database;
					asqlr.dbUser = _dbUser;
					asqlr.dbPassword = _dbPassword;
					asqlr.OnRecordChanged += new SQLDBResult.OnRecordChangedEvent(aresult_OnRecordChanged);
					asqlr.sql = fSQL;
					asqlr.ExecuteWithReader(SQLReader,dt,vStart);
					Splitter splitter1 = new Splitter();
					splitter1.Tag=aQueryThread.Database+"|"+(vResultNo*2-1).ToString();
					if (ShowInfoChk.Checked) asqlr.Height = 250; else asqlr.Height = 150; 
					vResultlist.Add(asqlr);
					vResultlist.Add(splitter1);
					bool nr = SQLReader.NextResult();
					if (nr)
					{
						firstresult = SQLReader.Read();
						nextresult = firstresult;
					}
					else
					{
						firstresult = false;
						nextresult = true;
					}

				}
				// Each pass handles a set whose first row has already been read, then advances. An
				// empty set after a filled one sets firstresult to false and ends the loop without
				// a control for that set.
				while (firstresult)
				{
					SQLDBResult asqlr = new SQLDBResult();
					asqlr.Tag = aQueryThread.Database+"|"+(vResultNo*2).ToString();
					vResultNo++;
					asqlr.server   = aQueryThread.Server;
					asqlr.database = aQueryThread.Database;
					asqlr.dbUser = _dbUser;
					asqlr.dbPassword = _dbPassword;
					asqlr.OnRecordChanged += new SQLDBResult.OnRecordChangedEvent(aresult_OnRecordChanged);
					asqlr.sql = fSQL;
					asqlr.ExecuteWithReader(SQLReader,dt,vStart);				
					Splitter splitter1 = new Splitter();
					splitter1.Tag=aQueryThread.Database+"|"+(vResultNo*2-1).ToString();
					if (ShowInfoChk.Checked) asqlr.Height = 250; else asqlr.Height = 150; 
					vResultlist.Add(asqlr);
					vResultlist.Add(splitter1);
					firstresult = SQLReader.NextResult();
					if (firstresult)
					{
						firstresult = SQLReader.Read();
					}
					else
					{
						// When NextResult reports no more sets, it is called again until it
						// returns false or a later set yields a row; firstresult stays false, so
						// the outer loop ends either way.
						bool ext = false;
						while (!ext)
						{
							bool nr = SQLReader.NextResult();
							if (nr) ext =SQLReader.Read();
							else ext = true;
						}

					}

				}


			}
			else //Error occured.
			{
				// On error the thread's exception is shown inside a result control, so a failing
				// database still takes a slot in the result list.
				vIntError = aQueryThread.Error;
				SQLDBResult asqlr = new SQLDBResult();
				asqlr.Tag = aQueryThread.Database+"|"+(vResultNo*2).ToString();
				vResultNo++;
				asqlr.server   = aQueryThread.Server;
				asqlr.database = aQueryThread.Database;
				asqlr.dbUser = _dbUser;
				asqlr.dbPassword = _dbPassword;
				asqlr.OnRecordChanged += new SQLDBResult.OnRecordChangedEvent(aresult_OnRecordChanged);
				asqlr.sql = fSQL;
				Splitter splitter1 = new Splitter();
				splitter1.Tag = aQueryThread.Database+"|"+(vResultNo*2-1).ToString();
				if (ShowInfoChk.Checked) asqlr.Height = 250; else asqlr.Height = 150; 
				vResultlist.Add(asqlr);
				vResultlist.Add(splitter1);
				asqlr.ShowException(vIntError);

			}
			// Example: with three selected databases fDoSQLCount is 2. Only the third call lifts
			// fResultCount to 3 and, when result is 1, sets DockResultListOk for timer1_Tick.
			fResultCount++;
			if (fResultCount>fDoSQLCount)
			{
				if (result==1)
				{
					vErrorFound = false;
					DockResultListOk = true;
				}
			}


		}

		/// <summary>
		/// Every QueryThread of the current run; InitSQLs clears the list and KillQueryThreads
		/// stops each entry.
		/// </summary>
		ArrayList QueryThreads = new ArrayList();
		/// <summary>
		/// Starts one query for aDatabase and returns true once the thread has its work, or false
		/// if setting it up threw. Each call resets vStart and DockResultListOk and starts timer1,
		/// so with several databases the timer measures from the last start.
		/// </summary>
		bool DoSQL(string aDatabase, string aSQL)
		{
			fSQL = aSQL;
			bool rc = true;
			try
			{
				DockResultListOk = false;
				timer1.Enabled=true;
				vStart = System.DateTime.Now;			
				SetTimeUsed(vStart-vStart);
				SQLHelper.QueryThread qt = new SQLHelper.QueryThread();
				qt.OnDone += new QueryThread.OnDoneEvent(qt_OnDone);
				qt.Server   = _server;
				qt.Database = aDatabase;
				QueryThreads.Add(qt);
				qt.DoWork(aSQL,ProgSettings.GetConnectionString(_server,aDatabase,_dbUser,_dbPassword));

			}
			catch
			{
				rc = false;
			}
			return rc;
		}

		/// <summary>
		/// SQL text of the most recent DoSQL call; qt_OnDone copies it into each result control.
		/// </summary>
		string fSQL="";
		/// <summary>
		/// Returns the live editor's selection when there is one, otherwise its whole text. Execute
		/// and the editor switch both read through here.
		/// </summary>
		string GetSQL()
		{
			string aSQL = "";
			if (usertf)
			{
				if( RichSQLTB.SelectedText.Length>0) aSQL = RichSQLTB.SelectedText; else aSQL = RichSQLTB.Text;
			}
			if (!usertf)
			{
				if( SQLTB1.SelectedText.Length>0) aSQL = SQLTB1.SelectedText; else aSQL = SQLTB1.Text;
			}
			return aSQL;
		}
		/// <summary>
		/// Replaces the live editor's text and, for RichSQLTB, recolors it.
		/// </summary>
		void SetSQL(string asql)
		{
			if (usertf)
			{
				RichSQLTB.Text = asql;
				DoColors();
			}
			if (!usertf)
			{
				SQLTB1.Text = asql;

			}

		}

		/// <summary>
		/// Click handler of history items. The item's Tag holds the full SQL, which runs against
		/// the selected databases the way Execute does.
		/// </summary>
		private void SQLPM_Click(object sender, System.EventArgs e)
		{
			if (dbListCTL.DatabaselistView().SelectedItems.Count>0)
			{
				if (sender is ToolStripMenuItem)
				{
					InitSQLs();
					ToolStripMenuItem atsi = sender as ToolStripMenuItem;
					string vSQL="";
					if (atsi !=null) vSQL = atsi.Tag.ToString();
					ExecuteSQLs(vSQL);
				}
			}
			else MessageBox.Show("Please select database");

		}

		/// <summary>
		/// Resets per-run state: disables the run buttons, empties the result list, threads and
		/// result panel, restarts numbering at 1 and copies the connection details from dbListCTL.
		/// Callers follow it with ExecuteSQLs, which re-enables the buttons when the SQL is empty.
		/// </summary>
		void InitSQLs()
		{
			SetRunButtons(false);
			vResultlist.Clear();
			QueryThreads.Clear();
			vResultNo = 1;

			_server = dbListCTL.server;
			_dbUser		= dbListCTL.dbUser;
			_dbPassword = dbListCTL.dbPassword;

			ResultTP1.Controls.Clear();

			_cursql=0;

		}

		/// <summary>
		/// Starts vSQL on every selected database in name order and records it in the history menu
		/// after each successful start. HandleSQLMenu drops an existing entry with the same text,
		/// so only one entry remains. Empty SQL starts nothing and re-enables the run buttons.
		/// </summary>
		void ExecuteSQLs(string vSQL)
		{
			if (vSQL.Length>0)
			{
				ArrayList dblist = new ArrayList();
				foreach(System.Windows.Forms.ListViewItem lvi in dbListCTL.DatabaselistView().SelectedItems)
				{
					dblist.Add(lvi.SubItems[0].Text); 
				}

				dblist.Sort(reverser);

				// Set before any thread starts, so the completion test in qt_OnDone sees the final
				// count.
				fDoSQLCount = dblist.Count-1;
				fResultCount = 0;

				foreach(string adb in dblist)
				{
					if (DoSQL(adb,vSQL)) HandleSQLMenu(vSQL); 
					_cursql++;
				}

				

			}
			else SetRunButtons(true);
		}


		/// <summary>
		/// Also reached from the Run menu item, F5 and Ctrl+E; nothing runs until at least one
		/// database is selected.
		/// </summary>
		private void Executebtn_Click(object sender, System.EventArgs e)
		{
			if (dbListCTL.DatabaselistView().SelectedItems.Count>0)
			{
				InitSQLs();

				string vSQL = GetSQL();

				ExecuteSQLs(vSQL); 

			}
			else MessageBox.Show("Please select database");
		}

		/// <summary>
		/// When Sync select is checked, a record change in one result selects the same record and
		/// column in every result on the panel.
		/// </summary>
		void aresult_OnRecordChanged(string aRecno,int aColNo)
		{
			if (checkBox1.Checked)
			{

				for(int f=0;f<ResultTP1.Controls.Count;f++)
				{

					if (ResultTP1.Controls[f] is SQLDBResult)
					{
						SQLDBResult r = ResultTP1.Controls[f] as SQLDBResult;
						r.SelectRecord(aRecno,aColNo);
					}
				}
			}
		}

		/// <summary>
		/// Moves vsql to the top of the history part of SQLPM. The label is the first 40
		/// characters, with CR and LF turned into spaces, after a three-character accelerator
		/// prefix such as "&amp;1 ". The Tag keeps the full text.
		/// </summary>
		void HandleSQLMenu(string vsql)
		{
			bool inmenu = false;
			ToolStripMenuItem remi = null;
			foreach(ToolStripItem tsi in SQLPM.Items)
			{
				if (tsi !=null && tsi is ToolStripMenuItem) 
				{
					if (tsi.Tag != null)
					{
						if (tsi.Tag.ToString().Equals(vsql))
						{
							remi = tsi as ToolStripMenuItem;
						}
					}
				}
			}

			if (remi != null) SQLPM.Items.Remove(remi);
			if (!inmenu) 
			{
				string vtext = vsql;
				if (vsql.Length>40) vtext = vsql.Substring(0,40);
				vtext = vtext.Replace('\n',' ').Replace('\r',' ');
				ToolStripMenuItem newmi = new ToolStripMenuItem("&1 "+vtext);
				newmi.Tag = vsql;
				newmi.Click += new System.EventHandler(SQLPM_Click);
				SQLPM.Items.Insert(0,newmi);
			}
			// SQLPM starts with 29 fixed items, so a count of 40 means eleven history entries. The
			// entry just above toolStripMenuItem1, the first fixed item, is dropped, leaving at
			// most ten.
			if (SQLPM.Items.Count>=40)
			{
				
				SQLPM.Items.Remove(SQLPM.Items[SQLPM.Items.IndexOf(toolStripMenuItem1) - 1]); // - the oldest, above the fixed items
				
			}

			// Renumbers history items top to bottom from accel, replacing the first three
			// characters of each label: after a new insert, "&1 select 1" becomes "&2 select 1".
			int i = 0;
			//reset key number 
			foreach(ToolStripItem tsi in SQLPM.Items)
			{
				if (tsi !=null && tsi is ToolStripMenuItem) 
					if (!tsi.Tag.ToString().Equals("FIXED"))
					{
						tsi.Text = "&" + accel[i] + " " + tsi.Text.Substring(3,tsi.Text.Length-3);
						i++;
					}
			}
			
		}

		/// <summary>
		/// Selects the live editor: true means RichSQLTB, false means SQLTB1. SQLF_Load sets it
		/// from the SQLUseSyntaxHighLight setting, and a double-click on ButtonPnl flips it.
		/// </summary>
		private bool usertf = true;

		/// <summary>
		/// Sorts vResultlist by tag and puts it on ResultTP1. A lone result fills the panel.
		/// Otherwise the controls are added last to first with top docking; WinForms docks the last
		/// added control at the top, so the sorted order reads top to bottom.
		/// </summary>
		void DockResultList()
		{
			vResultlist.Sort(resultreverser);
			if (vResultlist.Count==2)
			{

				for(int i=0;i<vResultlist.Count;i++)
				{
					if (vResultlist[i] is SQLDBResult)
					{
						ResultTP1.Controls.Add((Control)vResultlist[i]);
						((SQLDBResult)vResultlist[i]).Dock = DockStyle.Fill;
						((SQLDBResult)vResultlist[i]).showInfo = ShowInfoChk.Checked;
					}
					if (vResultlist[i] is Splitter) ((Splitter)vResultlist[i]).Dock = DockStyle.Bottom;
				}
			}
			else
			{
				for(int i=vResultlist.Count-1;i>=0;i--)
				{
					if (vResultlist[i] is SQLDBResult)
					{
						ResultTP1.Controls.Add((Control)vResultlist[i]);
						((SQLDBResult)vResultlist[i]).Dock = DockStyle.Top;
						((SQLDBResult)vResultlist[i]).showInfo = ShowInfoChk.Checked;
					}
					if (vResultlist[i] is Splitter)
					{
						ResultTP1.Controls.Add((Control)vResultlist[i]);
						((Splitter)vResultlist[i]).Dock = DockStyle.Top;
					}
				}
				
			}

			
	
		}

		/// <summary>
		/// true enables Execute and Run, disables both Stop controls, stops timer1 and clears the
		/// progress bar; false reverses the four enable states only.
		/// </summary>
		void SetRunButtons(bool run)
		{
			Executebtn.Enabled = run;
			runToolStripMenuItem.Enabled = run;
			stopToolStripMenuItem.Enabled = !run;
			StopBtn.Enabled = !run;
			if (run) 
			{
				vErrorFound = false;
				timer1.Enabled=false;
				Workprg.Value = 0;
			}
		}

		/// <summary>
		/// Shows elapsed time without its fraction and first digit. "00:01:23.4560000" has its '.'
		/// at 8, so Substring(1, 7) gives "0:01:23". A span without a fraction, such as the zero
		/// set at run start, is shown whole.
		/// </summary>
		void SetTimeUsed(TimeSpan timediff)
		{
			string timestr = timediff.ToString();
			if (timestr.IndexOf('.') > 0) timestr = timestr.Substring(1,timestr.IndexOf('.')-1);
			Timesl.Text = timestr;
		}

		/// <summary>
		/// Gives the info label the width left after the other three status items and a 50-pixel
		/// margin: at the designed 736-pixel width that is 736 - 100 - 60 - 60 - 50 = 466.
		/// </summary>
		void SetSatusbarSize()
		{
			Infostatus.Width = ClientSize.Width - Workprg.Width - Timesl.Width - Lines.Width - 50;
		}

		/// <summary>
		/// Set by qt_OnDone when every database has reported; timer1_Tick docks the results when
		/// this or vErrorFound is true.
		/// </summary>
		bool DockResultListOk=false;
		/// <summary>
		/// Result controls and splitters of the current run, in arrival order until DockResultList
		/// sorts them.
		/// </summary>
		ArrayList vResultlist = new ArrayList();
		/// <summary>
		/// Each result takes twice the current value. The value then grows by one, and the splitter
		/// takes twice the new value minus one, which is one more than the result's number.
		/// </summary>
		int vResultNo = 1;
		/// <summary>
		/// Start time of the latest DoSQL call, used for the elapsed-time label and given to the
		/// result controls.
		/// </summary>
		DateTime vStart;
		Exception vIntError;
		bool vErrorFound = false;
		/// <summary>
		/// Polls at the timer's designer-default interval until the run is done. It disables itself
		/// on entry and re-enables only while waiting, so a finished run leaves it stopped. While
		/// waiting, the bar steps by 10 and wraps to 0 once it would pass Maximum, and the elapsed
		/// time is refreshed.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			timer1.Enabled=false;
			if (DockResultListOk || vErrorFound)
			{
				DockResultList();
				SQLControl.SelectTab(ResultTab);
				ResultTab.SelectNextControl(ResultTab,true,true,true,true);
				SetRunButtons(true);
				Workprg.Value = 0;

			}
			else
			{
				int newval = Workprg.Value+10;
				if (newval > Workprg.Maximum) newval = 0;
				Workprg.Value = newval;
				DateTime dt=DateTime.Now;
				TimeSpan timediff = dt-vStart;
				SetTimeUsed(timediff);
				timer1.Enabled=true;
			}


		}

		/// <summary>
		/// Coloring helper bound to RichSQLTB in SQLF_Load; DoHighLightRTF fills its rules and
		/// DoColors applies them.
		/// </summary>
		private RTBWrapper.cRTBWrapper RTFWrap = new RTBWrapper.cRTBWrapper();


		/// <summary>
		/// Loads RichSQLTB's syntax rules from the language file. The KeyWords node must exist;
		/// each Keyword under it is added when its Enabled attribute reads TRUE. The Comment and
		/// String sections are optional, and a section without a Color attribute keeps the color of
		/// the section read before it.
		/// </summary>
		void DoHighLightRTF()
		{
			XmlDocument myXmlDoc = new XmlDocument();
			myXmlDoc.Load(fLanguageFile);
			bool akeyw = false;
			XmlNode anode = myXmlDoc.DocumentElement.SelectSingleNode("/Languages/MSSQL/KeyWords"); 
			XmlAttributeCollection atrbs = anode.Attributes;
			Color ac = Color.FromName("black");
			foreach(XmlAttribute atrb in atrbs) 
			{
				if (atrb.Name.ToUpper().Equals("COLOR")) 
				{
					ac = Color.FromName(atrb.Value);
				}
				if (atrb.Name.ToUpper().Equals("ENABLED")) 
				{
					akeyw = atrb.Value.ToUpper().Equals("TRUE");
				}
			}
			if (akeyw) 
			{
				XmlNodeList atkw = myXmlDoc.DocumentElement.SelectNodes("/Languages/MSSQL/KeyWords/Keyword"); 
				if (atkw != null)
				{
					foreach(XmlNode innenode in atkw) 
					{
						RTFWrap.rtfSyntax.add(innenode.InnerText,false,true,ac.ToArgb());
					}
				}
			}

			akeyw = false;
			anode = myXmlDoc.DocumentElement.SelectSingleNode("/Languages/MSSQL/Comment"); 
			if (anode!=null)
			{
				atrbs = anode.Attributes;
				foreach(XmlAttribute atrb in atrbs) 
				{
					if (atrb.Name.ToUpper().Equals("COLOR")) 
					{
						ac = Color.FromName(atrb.Value);
					}
					if (atrb.Name.ToUpper().Equals("ENABLED")) 
					{
						akeyw = atrb.Value.ToUpper().Equals("TRUE");
					}
				}
			}

			if (akeyw) 
			{
				anode = myXmlDoc.DocumentElement.SelectSingleNode("/Languages/MSSQL/Comment/Token"); 
				if (anode != null)
				{
					// Two patterns: the configured line-comment token up to the end of the line,
					// and text between slash-star and star-slash.
					RTFWrap.rtfSyntax.add(anode.InnerText+@".*$",true,false,ac.ToArgb());
					RTFWrap.rtfSyntax.add(@"/\*.*\*/",true,true,ac.ToArgb());
				}
			}

			akeyw = false;
			anode = myXmlDoc.DocumentElement.SelectSingleNode("/Languages/MSSQL/String"); 
			if (anode!=null)
			{
			atrbs = anode.Attributes;
			foreach(XmlAttribute atrb in atrbs) 
			{
				if (atrb.Name.ToUpper().Equals("COLOR")) 
				{
					ac = Color.FromName(atrb.Value);
				}
				if (atrb.Name.ToUpper().Equals("ENABLED")) 
				{
					akeyw = atrb.Value.ToUpper().Equals("TRUE");
				}
			}
			}

			if (akeyw) 
			{
				anode = myXmlDoc.DocumentElement.SelectSingleNode("/Languages/MSSQL/String/Token"); 
				if (anode != null)
				{
					// Matches from one string token to the next, the same token serving as both
					// ends.
					RTFWrap.rtfSyntax.add(anode.InnerText+@".*"+anode.InnerText,true,true,ac.ToArgb());
				}
			}
		}

		/// <summary>
		/// F5 without modifiers runs the SQL from the rich editor.
		/// </summary>
		void SQLTB_KeyDown_1(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5 && e.Control==false && e.Alt==false && e.Shift==false)
			{
				Executebtn_Click(sender,e);
			}			
		}

		/// <summary>
		/// Ctrl+E without other modifiers runs the SQL from the plain editor.
		/// </summary>
		void SQLTB_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.E && e.Control && !e.Alt  && !e.Shift )
			{
				Executebtn_Click(sender, e);
			}

		}

		/// <summary>
		/// Applies the checkbox to results already on the panel; DockResultList applies it to new
		/// ones.
		/// </summary>
		private void ShowInfoChk_CheckedChanged(object sender, System.EventArgs e)
		{
			for(int f=0;f<ResultTP1.Controls.Count;f++)
			{

				if (ResultTP1.Controls[f] is SQLDBResult)
				{
					SQLDBResult r = ResultTP1.Controls[f] as SQLDBResult;
					r.showInfo = ShowInfoChk.Checked;
				}
			}
		}

		/// <summary>
		/// Edit-control message ids used by GetCaretLCPosition.
		/// </summary>
		int EM_LINEINDEX = 187;
		int EM_LINEFROMCHAR = 201;
		int EM_GETSEL = 176;

		/// <summary>
		/// A 1-based line and column pair, printed as "line:column" in the Lines status label.
		/// </summary>
		public struct CharPoint
		{
			int l;
			int c;
			public static readonly CharPoint Empty;
			static CharPoint()
			{Empty=new CharPoint();}
			public CharPoint(int l, int c)
			{this.l=l;this.c=c;}
			public override string ToString()
			{return String.Format("{0}:{1}",l,c);}
		}	

		public CharPoint GetCaretLCPosition
		{
			get
			{
				HandleRef href = usertf ? new HandleRef(RichSQLTB,RichSQLTB.Handle) : new HandleRef(SQLTB1,SQLTB1.Handle);
				int ai = (int)SendMessage( href,EM_LINEFROMCHAR,-1,0);
				int i = (int)SendMessage(href,EM_GETSEL,0,0);
				int c = i & 65535;

				int	i1 = (int)SendMessage(href,EM_LINEINDEX,-1, 0 );
				int aj = (c - i1);
				return new CharPoint(ai + 1, aj + 1);
			}
		}

		/// <summary>
		/// Applies saved settings before the form shows: the font for both editors, and the editor
		/// choice, where only "Y" in any case picks RichSQLTB. A Server and Database set beforehand
		/// go to dbListCTL. The coloring helper is always bound, but rules load only when RichSQLTB
		/// is live. The parent shows a wait cursor until the finally block restores it.
		/// </summary>
		private void SQLF_Load(object sender, System.EventArgs e)
		{
			this.MdiParent.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{			
				SetSatusbarSize();
				UserSettingsU.UserSetting us = UserSettingsU.GetUserSettingsKey(UserSettingsU.GetUserSettingsList(),"Font");
				if (us != null)
				{
					RichSQLTB.Font = UserSettingsU.FontFromString(us.Value);
					SQLTB1.Font = UserSettingsU.FontFromString(us.Value);
				}

				us = UserSettingsU.GetUserSettingsKey(UserSettingsU.GetUserSettingsList(),"SQLUseSyntaxHighLight");
				if (us != null)
				{
					usertf = us.Value.ToUpper().Equals("Y");
				}
				RichSQLTB.Visible = usertf;
				SQLTB1.Visible = !usertf;
				if (!usertf) SQLTB1.Lines = RichSQLTB.Lines;
				if (_server.Length>0) dbListCTL.server = _server;
				if (_database.Length>0) dbListCTL.Database = _database;
				RTFWrap.bind(RichSQLTB);
				if (usertf) DoHighLightRTF();

				// Files dropped on the rich editor load through the same handlers as the plain
				// editor.
				RichSQLTB.DragEnter += new DragEventHandler(SQLTB1_DragEnter);
				RichSQLTB.DragDrop += new DragEventHandler(SQLTB1_DragDrop);

			}
			finally
			{
				this.MdiParent.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Writes the live editor's text to the chosen file, remembers the name for the next save
		/// and the title, and clears the Modified flag.
		/// </summary>
		private void Savebtn_Click(object sender, System.EventArgs e)
		{
			saveFileDlg.FileName=fCurFileName;
			if (saveFileDlg.ShowDialog()==DialogResult.OK)
			{
				TextWriter sw = new StreamWriter(saveFileDlg.FileName);
				sw.Write(usertf ? RichSQLTB.Text : SQLTB1.Text);
				sw.Close();
				fCurFileName = saveFileDlg.FileName;
				if (usertf)RichSQLTB.Modified = false; else SQLTB1.Modified=false;
				this.Text = "SQL ("+fCurFileName+")";
			}
		}

		/// <summary>
		/// Asks whether to save. Returns 0 when saved, -1 on Cancel or a dismissed save dialog, and
		/// 1 on No; callers treat only -1 as stopping their action.
		/// </summary>
		int DoSaveChanges()
		{
			DialogResult dr = MessageBox.Show("Save Changes ?","Save",
				MessageBoxButtons.YesNoCancel,
				MessageBoxIcon.Question);
			switch (dr)
			{
				case System.Windows.Forms.DialogResult.Yes:
					if (saveFileDlg.ShowDialog()==DialogResult.OK)
					{
						TextWriter sw = new StreamWriter(saveFileDlg.FileName);
						sw.Write(usertf ? RichSQLTB.Text : SQLTB1.Text);
						sw.Close();
						if (usertf)RichSQLTB.Modified = false; else SQLTB1.Modified=false;
						return 0;
					}
					else return -1;
				case System.Windows.Forms.DialogResult.Cancel:
					return -1;
				default:
					return 1;

			}
		}

		/// <summary>
		/// Loads afilename into the live editor after offering to save unsaved changes; a -1 from
		/// DoSaveChanges leaves the editor untouched. paintLocked is set while the text is replaced
		/// and cleared in finally, even if reading fails.
		/// </summary>
		void FileLoad(string afilename)
		{
			bool canload=true;
			if (SQLTB1.Modified || RichSQLTB.Modified)
			{
				int sc = DoSaveChanges();
				if (sc == -1) canload = false;
			}
			if (canload)
			{
				TextReader sr = new StreamReader(afilename);
				paintLocked = true;
				try
				{
					if (usertf) 
					{
						RichSQLTB.Text = sr.ReadToEnd();
						sr.Close();
						DoColors();
					}
					else
					{
						SQLTB1.Text = sr.ReadToEnd();
						sr.Close();
					}
				}
				finally
				{
					paintLocked = false;
				}
				fCurFileName=afilename;
				this.Text = "SQL ("+fCurFileName+")";
			}

		}

		/// <summary>
		/// Recolors RichSQLTB, skipping empty text, then restores the earlier zoom factor and caret
		/// position; any selection collapses to the caret.
		/// </summary>
		void DoColors()
		{
			float zf = RichSQLTB.ZoomFactor;
			int ss = RichSQLTB.SelectionStart;
			if (RichSQLTB.Text.Length>0) RTFWrap.colorDocument();
			RichSQLTB.ZoomFactor = zf;
			RichSQLTB.Select(ss,0);
		}

		/// <summary>
		/// Offers to save first, then opens the chosen file through FileLoad.
		/// </summary>
		private void Loadbtn_Click(object sender, System.EventArgs e)
		{
			bool canload=true;
			if (SQLTB1.Modified || RichSQLTB.Modified)
			{
				int sc = DoSaveChanges();
				if (sc == -1) canload = false;
			}
			if (canload)
			{
				if (openFileDialog.ShowDialog()==DialogResult.OK)
				{
					FileLoad(openFileDialog.FileName);
				}
			}
		}

		string fCurFileName="";

		/// <summary>
		/// Load and Save show only on the SQL tab, and Sync select only on the Result tab.
		/// </summary>
		private void SQLControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (SQLControl.SelectedTab == ResultTab)
			{
				Loadbtn.Visible=false;
				Savebtn.Visible=false;
				checkBox1.Visible = true;
			}
			else 
			{
				Loadbtn.Visible=true;
				Savebtn.Visible=true;
				checkBox1.Visible = false;
			}
		}

		/// <summary>
		/// While paintLocked is true, message 0x000f gets a zero result here instead of reaching
		/// the base handler; all other messages pass on.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg != 0x000f || !paintLocked) 
				base.WndProc (ref m); 
			else
				m.Result = IntPtr.Zero;
		}


		/// <summary>
		/// Accelerator characters for history labels in menu order; HandleSQLMenu keeps at most ten
		/// entries, so only the first ten are reached.
		/// </summary>
		private char[] accel = new char[] {'1','2','3','4','5','6','7','8','9','0','a','b','c','d','e','f', 'g', 'h', 'i', 'j', 'k', 'l', 'm', 'n', 'o', 'p', 'q', 'r', 's', 't', 'u', 'v', 'x', 'y', 'z'};

		/// <summary>
		/// On the Result tab the run, format and find/replace items are hidden; they reappear when
		/// the menu opens over the SQL tab.
		/// </summary>
		private void SQLPM_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			runToolStripMenuItem.Visible = !(SQLControl.SelectedTab == ResultTab);
			sQLBeatifyToolStripMenuItem.Visible = !(SQLControl.SelectedTab == ResultTab);
			toolStripMenuItem2.Visible = !(SQLControl.SelectedTab == ResultTab);
			searchToolStripMenuItem.Visible = !(SQLControl.SelectedTab == ResultTab);
			findNextToolStripMenuItem.Visible = !(SQLControl.SelectedTab == ResultTab);
			replaceToolStripMenuItem.Visible = !(SQLControl.SelectedTab == ResultTab);
			replaceNextToolStripMenuItem.Visible = !(SQLControl.SelectedTab == ResultTab);
		}

		/// <summary>
		/// History items sit above the first item tagged FIXED, so removing from index 0 until that
		/// tag appears clears exactly them.
		/// </summary>
		private void clearToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			while (!SQLPM.Items[0].Tag.ToString().Equals("FIXED"))
			{
				SQLPM.Items.Remove(SQLPM.Items[0]);
			}
		}

		/// <summary>
		/// Switches between the SQL and Result tabs.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			if (SQLControl.SelectedTab == SQLTP)
			{
				SQLControl.SelectTab(ResultTab);
			}
			else
			{
				SQLControl.SelectTab(SQLTP);
			}
		}

		/// <summary>
		/// Characters the key-press handlers treat as typed text; quote, LF and CR are tested
		/// separately.
		/// </summary>
		string fvalidchars = " ½1234567890+´qwertyuiopåäsdfghjklæø'<zxcvbnm,.-§!#¤%&/()=?`QWERTYUIOPÅ^*ØÆLKJHGFDSA>ZXCVBNM;:_@£$€{[]}|~€\\µ";
		private char fQuote = '"';
		private char fLineFeed = '\n';
		private char fCarriageReturn = '\r';
		/// <summary>
		/// Keys that end a word; typing one of them pushes an undo snapshot.
		/// </summary>
		private string fPopChars = " ,)}]\n\r"; 

		/// <summary>
		/// Formats the selection, or the whole text when nothing is selected, through the
		/// formatting web service, after pushing the full text and caret for undo. Two banner
		/// comment lines the service may add are removed. If the upper-cased input contains the
		/// upper-cased result, as when the service echoes the input, a comment line saying nothing
		/// was formatted goes first. An exception puts its message as a comment above the
		/// unformatted text.
		/// </summary>
		private void sQLBeatifyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			string aSQL = "";
			int aselstart = 0;
			this.MdiParent.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				if (usertf)
				{
					if( RichSQLTB.SelectedText.Length>0) aSQL = RichSQLTB.SelectedText; else aSQL = RichSQLTB.Text;
					aselstart = RichSQLTB.SelectionStart;
				}
				if (!usertf)
				{
					if( SQLTB1.SelectedText.Length>0) aSQL = SQLTB1.SelectedText; else aSQL = SQLTB1.Text;
					aselstart = SQLTB1.SelectionStart;
				}

				if (usertf) fUndoList.Push(RichSQLTB.Text,aselstart); else fUndoList.Push(SQLTB1.Text,aselstart);


				SQLFormat.SQLFormatterWebService sf = new SQLAdministration.SQLFormat.SQLFormatterWebService();
				string mem = aSQL;
				string aOptions = "";	
				try
				{			
					aSQL = sf.beautifySql("tester","mssql","sql",aSQL,aOptions);
					if (aSQL.IndexOf("/* Powered by general sql parser at www.sqlparser.com */\n")>=0)
					{
						aSQL = aSQL.Replace("/* Powered by general sql parser at www.sqlparser.com */\n","");
						aSQL = aSQL.Replace("/* Beautified by sql formatter web service at www.gudusoft.com */\n\n","");
					}
					if(mem.ToUpper().IndexOf(aSQL.ToUpper())>=0)
					{
						aSQL = aSQL.Replace("\n","\r\n");
						aSQL = "--Nothing formatted (Check if SQL is valid)\r\n"+aSQL;
					}

				}
				catch(Exception sfe)
				{
					aSQL = "--Error ("+sfe.Message+")\r\n"+aSQL;
				}
				if (usertf)
				{
					if( RichSQLTB.SelectedText.Length == 0) RichSQLTB.Text = aSQL;
					else RichSQLTB.SelectedText= aSQL;

					DoColors();
				}
				if (!usertf)
				{
					// The plain editor needs CR LF line breaks, so newlines from the service are
					// converted here.
					if( SQLTB1.SelectedText.Length == 0) SQLTB1.Text = aSQL.Replace("\n","\r\n");
					else SQLTB1.SelectedText = aSQL.Replace("\n","\r\n");
				}

			}
			finally
			{
				this.MdiParent.Cursor = System.Windows.Forms.Cursors.Default;
			}


		}

		/// <summary>
		/// ff is reused, so each handler is removed before being added again, keeping one
		/// subscription per event; the search starts at the caret.
		/// </summary>
		private void searchToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ff.ReplaceMode = false;
			ff.OnSearch -=new FindF.OnSearchEvent(ff_OnSearch);
			ff.OnReplace -=new FindF.OnReplaceEvent(ff_OnReplace);
			ff.OnReplaceAll -=new FindF.OnReplaceAllEvent(ff_OnReplaceAll);
			ff.OnSearch +=new FindF.OnSearchEvent(ff_OnSearch);
			ff.OnReplace +=new FindF.OnReplaceEvent(ff_OnReplace);
			ff.OnReplaceAll +=new FindF.OnReplaceAllEvent(ff_OnReplaceAll);
			if (usertf)vStartPos = RichSQLTB.SelectionStart; else vStartPos = SQLTB1.SelectionStart;
			ff.ShowDialog();
		}

		/// <summary>
		/// Same as Find, but opens the dialog in replace mode.
		/// </summary>
		private void replaceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ff.ReplaceMode = true;
			ff.OnSearch -=new FindF.OnSearchEvent(ff_OnSearch);
			ff.OnReplaceAll -=new FindF.OnReplaceAllEvent(ff_OnReplaceAll);
			ff.OnReplace -=new FindF.OnReplaceEvent(ff_OnReplace);
			ff.OnSearch +=new FindF.OnSearchEvent(ff_OnSearch);
			ff.OnReplaceAll +=new FindF.OnReplaceAllEvent(ff_OnReplaceAll);
			ff.OnReplace +=new FindF.OnReplaceEvent(ff_OnReplace);
			if (usertf)vStartPos = RichSQLTB.SelectionStart; else vStartPos = SQLTB1.SelectionStart;
			ff.ShowDialog();
		}

		/// <summary>
		/// One find dialog per editor window, kept between uses.
		/// </summary>
		FindF ff = new FindF();
		/// <summary>
		/// Repeats the last dialog search with its case setting.
		/// </summary>
		private void findNextToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ff_OnSearch(fLastSearch,fIgnorecaseSearch);		
		}

		private void replaceNextToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ff_OnReplace(fLastSearch,fLastReplace,fIgnorecaseSearch);		
		}

		/// <summary>
		/// A user close with unsaved changes asks to save and is cancelled on -1. Any other close
		/// with unsaved changes is cancelled unless Tag is "FORCED" in any case; then the user is
		/// asked as well. Tag is then reset, so "FORCED" lasts for one close attempt.
		/// </summary>
		private void SQLF_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (SQLTB1.Modified || RichSQLTB.Modified)
			{
				if (e.CloseReason == CloseReason.UserClosing)
				{
					e.Cancel = DoSaveChanges()==-1;
				}
				else 
				{					
					if (Tag!=null && Tag.ToString().ToUpper().Equals("FORCED")) 
						e.Cancel = DoSaveChanges()==-1;
					else e.Cancel = true;
				}
			}
			Tag="";
		}

		/// <summary>
		/// Ctrl+1 replaces all matches of user replacement 1, ignoring case; a missing entry or an
		/// empty From does nothing. The other user-replace handlers differ only in the key number,
		/// and Ctrl+0 uses 10.
		/// </summary>
		private void unikReplace1ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			UserReplaceU.Replace ao = UserReplaceU.GetReplaceKey(1);
			if (ao!=null)
			{
				if (ao.From.Length>0) ff_OnReplaceAll(ao.From,ao.To,true);						
			}
		}

		private void userReplace2ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			UserReplaceU.Replace ao = UserReplaceU.GetReplaceKey(2);
			if (ao!=null)
			{
				if (ao.From.Length>0) ff_OnReplaceAll(ao.From,ao.To,true);						
			}
		
		}

		/// <summary>
		/// Opens another editor under the same MDI parent with this window's server and the first
		/// selected database, both set before Show so SQLF_Load passes them on.
		/// </summary>
		private void newWindowToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SQLF sf1 = new SQLF();
			sf1.MdiParent = this.MdiParent;
			sf1.Text="SQL";
			sf1.Server = dbListCTL.server;
			if (dbListCTL.DatabaselistView().SelectedItems.Count>0)
				sf1.Database = dbListCTL.DatabaselistView().SelectedItems[0].SubItems[0].Text;
			sf1.Show();
		}




		/// <summary>
		/// Hands the current text and caret to Pop and shows the snapshot it returns, clamping the
		/// returned caret to the new text length before selecting it.
		/// </summary>
		private void undoToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (usertf)
			{
				int aselstart = RichSQLTB.SelectionStart;
				UndoList.Undo ares = fUndoList.Pop(RichSQLTB.Text,aselstart);
				RichSQLTB.Text = ares.UndoStr;
				aselstart = ares.Selstart;
				if (aselstart > RichSQLTB.Text.Length) aselstart = RichSQLTB.Text.Length;
				DoColors(); //Uneven length changes in text => redo colors
				RichSQLTB.Select(aselstart,0);
			}
			else
			{
				int aselstart = SQLTB1.SelectionStart;
				UndoList.Undo ares = fUndoList.Pop(SQLTB1.Text,aselstart);
				SQLTB1.Text = ares.UndoStr;
				aselstart = ares.Selstart;
				if (aselstart > SQLTB1.Text.Length) aselstart = SQLTB1.Text.Length;
				SQLTB1.Select(aselstart,0);
			}
		}

		/// <summary>
		/// KeyPress comes before the character is inserted, so the snapshot and the recoloring see
		/// the text without it. Typing "a," pushes once, at the comma.
		/// </summary>
		private void SQLTB_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (fvalidchars.IndexOf(e.KeyChar)>=0 || e.KeyChar == fQuote || e.KeyChar == fLineFeed || e.KeyChar == fCarriageReturn)
			{
				if (fPopChars.IndexOf(e.KeyChar) >=0)
				{
					fUndoList.Push(RichSQLTB.Text,RichSQLTB.SelectionStart);
					DoColors();
				}
			}
		}

		private void SQLTB1_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Same snapshot rule for the plain editor, without coloring.
		/// </summary>
		private void SQLTB1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (fvalidchars.IndexOf(e.KeyChar)>=0 || e.KeyChar == fQuote || e.KeyChar == fLineFeed || e.KeyChar == fCarriageReturn)
			{
				if (fPopChars.IndexOf(e.KeyChar) >=0)
					fUndoList.Push(SQLTB1.Text,SQLTB1.SelectionStart);
			}
		}

		/// <summary>
		/// Steps the zoom up by whole units while it is below 64.
		/// </summary>
		private void zoomInToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

			if (RichSQLTB.ZoomFactor < 64) RichSQLTB.ZoomFactor = RichSQLTB.ZoomFactor + 1;
		}

		/// <summary>
		/// Steps the zoom down by whole units while it is above 1.
		/// </summary>
		private void zoomOutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (RichSQLTB.ZoomFactor > 1) RichSQLTB.ZoomFactor = RichSQLTB.ZoomFactor - 1;
		}

		/// <summary>
		/// Swaps the live editor and carries GetSQL's text across, converting line breaks:
		/// RichSQLTB takes LF, SQLTB1 takes CR LF. Switching to RichSQLTB recolors through SetSQL.
		/// </summary>
		private void ButtonPnl_DoubleClick(object sender, System.EventArgs e)
		{
			string asql = GetSQL();
			usertf = !usertf;
			RichSQLTB.Visible = usertf;
			SQLTB1.Visible = !usertf;
			if (usertf) asql = asql.Replace("\r\n","\n"); else asql = asql.Replace("\n","\r\n");
			SetSQL(asql);		
		}

		/// <summary>
		/// Stops all threads of the current run and re-enables the run buttons.
		/// </summary>
		private void StopBtn_Click(object sender, System.EventArgs e)
		{
			if (QueryThreads != null && StopBtn.Visible)
			{
				KillQueryThreads();
			}
		}

		private void SQLF_Resize(object sender, System.EventArgs e)
		{
			SetSatusbarSize();
		}

		private void mangeUserreplaceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			UserReplaceD urd = new UserReplaceD();
			urd.ShowDialog();
		}

		private void userReplace3ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			UserReplaceU.Replace ao = UserReplaceU.GetReplaceKey(3);
			if (ao!=null)
			{
				if (ao.From.Length>0) ff_OnReplaceAll(ao.From,ao.To,true);						
			}
		}

		private void userReplace4ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			UserReplaceU.Replace ao = UserReplaceU.GetReplaceKey(4);
			if (ao!=null)
			{
				if (ao.From.Length>0) ff_OnReplaceAll(ao.From,ao.To,true);						
			}
		}

		private void userReplace5ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			UserReplaceU.Replace ao = UserReplaceU.GetReplaceKey(5);
			if (ao!=null)
			{
				if (ao.From.Length>0) ff_OnReplaceAll(ao.From,ao.To,true);						
			}
		}

		private void userReplace6ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			UserReplaceU.Replace ao = UserReplaceU.GetReplaceKey(6);
			if (ao!=null)
			{
				if (ao.From.Length>0) ff_OnReplaceAll(ao.From,ao.To,true);						
			}
		}

		private void userReplace7ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			UserReplaceU.Replace ao = UserReplaceU.GetReplaceKey(7);
			if (ao!=null)
			{
				if (ao.From.Length>0) ff_OnReplaceAll(ao.From,ao.To,true);						
			}
		}

		private void userReplace8ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			UserReplaceU.Replace ao = UserReplaceU.GetReplaceKey(8);
			if (ao!=null)
			{
				if (ao.From.Length>0) ff_OnReplaceAll(ao.From,ao.To,true);						
			}
		}

		private void userReaplce9ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			UserReplaceU.Replace ao = UserReplaceU.GetReplaceKey(9);
			if (ao!=null)
			{
				if (ao.From.Length>0) ff_OnReplaceAll(ao.From,ao.To,true);						
			}
		}

		private void userReplace0ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			UserReplaceU.Replace ao = UserReplaceU.GetReplaceKey(10);
			if (ao!=null)
			{
				if (ao.From.Length>0) ff_OnReplaceAll(ao.From,ao.To,true);						
			}
		}

		/// <summary>
		/// Steps forward through the snapshots with UnPop, the reverse of undo, with the same caret
		/// clamping.
		/// </summary>
		private void redoToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (usertf)
			{
				int aselstart = RichSQLTB.SelectionStart;
				UndoList.Undo ares = fUndoList.UnPop(RichSQLTB.Text,aselstart);
				RichSQLTB.Text = ares.UndoStr;
				aselstart = ares.Selstart;	
				if (aselstart > RichSQLTB.Text.Length) aselstart = RichSQLTB.Text.Length;
				DoColors(); //Uneven length changes in text => redo colors
				RichSQLTB.Select(aselstart,0);
			}
			else
			{
				int aselstart = SQLTB1.SelectionStart;
				UndoList.Undo ares = fUndoList.UnPop(SQLTB1.Text,aselstart);
				SQLTB1.Text = ares.UndoStr;
				aselstart=ares.Selstart;
				if (aselstart > SQLTB1.Text.Length) aselstart = SQLTB1.Text.Length;
				SQLTB1.Select(aselstart,0);
			}
		}

		/// <summary>
		/// Loads only the first dropped file; errors go to a message box instead of propagating.
		/// </summary>
		private void SQLTB1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				Array aFileNames  = (Array)e.Data.GetData(DataFormats.FileDrop);
				if(aFileNames != null)
				{
					string filepath= aFileNames.GetValue(0).ToString();
					Activate(); //Set active window
					FileLoad(filepath);
				}
			}
			catch (Exception dp)
			{
				MessageBox.Show("Error in DragDrop function: " + dp.Message);
			}		
		}

		/// <summary>
		/// Accepts only file drops, as a copy.
		/// </summary>
		private void SQLTB1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy; else e.Effect = DragDropEffects.None;
		}

		private void selectAllToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (usertf) RichSQLTB.SelectAll(); else SQLTB1.SelectAll();
		}

		private void parseOnlyToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// timer2 runs from creation and refreshes the caret position label on each tick.
		/// </summary>
		private void timer2_Tick(object sender, System.EventArgs e)
		{
			ShowPosition();
		}

		void ShowPosition()
		{
			Lines.Text = GetCaretLCPosition.ToString();
		}

	}
}
