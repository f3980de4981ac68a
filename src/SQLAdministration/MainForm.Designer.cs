namespace SQLAdministration
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Node1");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Server", new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.Infolabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.Workprg = new System.Windows.Forms.ToolStripProgressBar();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimizeToTrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.exitSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sessionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serverlistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.administrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serversToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseCleanupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseCleanupToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.serverObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.programmabilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sQLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serversExtendedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.userActivityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blockingInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sQLToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messageSendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.maganePluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshPluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pluginsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.externalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.serverpanel = new System.Windows.Forms.Panel();
            this.serverTV = new System.Windows.Forms.TreeView();
            this.ServerTVPM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.manageServersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ServerPM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.serverinfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.administrateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseCleanupToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.tablesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.sQLToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.DBPM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.userAtivityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tablesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.programmabilityToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.functionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.Worktimer = new System.Windows.Forms.Timer(this.components);
            this.Starttimer = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.serverpanel.SuspendLayout();
            this.ServerTVPM.SuspendLayout();
            this.ServerPM.SuspendLayout();
            this.DBPM.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Infolabel,
            this.Workprg});
            this.statusStrip1.Location = new System.Drawing.Point(0, 633);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(918, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // Infolabel
            // 
            this.Infolabel.AutoSize = false;
            this.Infolabel.Name = "Infolabel";
            this.Infolabel.Size = new System.Drawing.Size(109, 17);
            this.Infolabel.Text = " ";
            this.Infolabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Workprg
            // 
            this.Workprg.Name = "Workprg";
            this.Workprg.Size = new System.Drawing.Size(100, 16);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.administrationToolStripMenuItem,
            this.serverObjectsToolStripMenuItem,
            this.sQLToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.pluginsToolStripMenuItem,
            this.externalToolStripMenuItem,
            this.windowsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(918, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.MenuActivate += new System.EventHandler(this.menuStrip1_MenuActivate);
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            this.menuStrip1.Click += new System.EventHandler(this.menuStrip1_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.minimizeToTrayToolStripMenuItem,
            this.toolStripMenuItem8,
            this.exitSaveToolStripMenuItem,
            this.sessionToolStripMenuItem,
            this.toolStripMenuItem10,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("settingsToolStripMenuItem.Image")));
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // minimizeToTrayToolStripMenuItem
            // 
            this.minimizeToTrayToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("minimizeToTrayToolStripMenuItem.Image")));
            this.minimizeToTrayToolStripMenuItem.Name = "minimizeToTrayToolStripMenuItem";
            this.minimizeToTrayToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.minimizeToTrayToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.minimizeToTrayToolStripMenuItem.Text = "&Minimize to tray";
            this.minimizeToTrayToolStripMenuItem.Click += new System.EventHandler(this.minimizeToTrayToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(245, 6);
            // 
            // exitSaveToolStripMenuItem
            // 
            this.exitSaveToolStripMenuItem.Name = "exitSaveToolStripMenuItem";
            this.exitSaveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.exitSaveToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.exitSaveToolStripMenuItem.Text = "Save session && Ex&it";
            this.exitSaveToolStripMenuItem.Click += new System.EventHandler(this.exitSaveToolStripMenuItem_Click);
            // 
            // sessionToolStripMenuItem
            // 
            this.sessionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.loadToolStripMenuItem});
            this.sessionToolStripMenuItem.Name = "sessionToolStripMenuItem";
            this.sessionToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.sessionToolStripMenuItem.Text = "Session";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("loadToolStripMenuItem.Image")));
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(245, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(248, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serverlistToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // serverlistToolStripMenuItem
            // 
            this.serverlistToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("serverlistToolStripMenuItem.Image")));
            this.serverlistToolStripMenuItem.Name = "serverlistToolStripMenuItem";
            this.serverlistToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.serverlistToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.serverlistToolStripMenuItem.Text = "&Serverlist";
            this.serverlistToolStripMenuItem.Click += new System.EventHandler(this.serverlistToolStripMenuItem_Click);
            // 
            // administrationToolStripMenuItem
            // 
            this.administrationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serversToolStripMenuItem,
            this.databaseCleanupToolStripMenuItem,
            this.databaseCleanupToolStripMenuItem1});
            this.administrationToolStripMenuItem.Name = "administrationToolStripMenuItem";
            this.administrationToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.administrationToolStripMenuItem.Text = "&Administration";
            this.administrationToolStripMenuItem.Click += new System.EventHandler(this.administrationToolStripMenuItem_Click);
            // 
            // serversToolStripMenuItem
            // 
            this.serversToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("serversToolStripMenuItem.Image")));
            this.serversToolStripMenuItem.Name = "serversToolStripMenuItem";
            this.serversToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.serversToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.serversToolStripMenuItem.Text = "&Servers";
            this.serversToolStripMenuItem.Click += new System.EventHandler(this.serversToolStripMenuItem_Click_1);
            // 
            // databaseCleanupToolStripMenuItem
            // 
            this.databaseCleanupToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("databaseCleanupToolStripMenuItem.Image")));
            this.databaseCleanupToolStripMenuItem.Name = "databaseCleanupToolStripMenuItem";
            this.databaseCleanupToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.databaseCleanupToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.databaseCleanupToolStripMenuItem.Text = "&Database administration";
            this.databaseCleanupToolStripMenuItem.Click += new System.EventHandler(this.databaseCleanupToolStripMenuItem_Click);
            // 
            // databaseCleanupToolStripMenuItem1
            // 
            this.databaseCleanupToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("databaseCleanupToolStripMenuItem1.Image")));
            this.databaseCleanupToolStripMenuItem1.Name = "databaseCleanupToolStripMenuItem1";
            this.databaseCleanupToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.databaseCleanupToolStripMenuItem1.Size = new System.Drawing.Size(220, 22);
            this.databaseCleanupToolStripMenuItem1.Text = "Database &maintenance";
            this.databaseCleanupToolStripMenuItem1.ToolTipText = "Database cleanup";
            this.databaseCleanupToolStripMenuItem1.Click += new System.EventHandler(this.databaseCleanupToolStripMenuItem1_Click);
            // 
            // serverObjectsToolStripMenuItem
            // 
            this.serverObjectsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tablesToolStripMenuItem,
            this.programmabilityToolStripMenuItem,
            this.toolStripMenuItem14,
            this.searchToolStripMenuItem});
            this.serverObjectsToolStripMenuItem.Name = "serverObjectsToolStripMenuItem";
            this.serverObjectsToolStripMenuItem.Size = new System.Drawing.Size(91, 20);
            this.serverObjectsToolStripMenuItem.Text = "Server &Objects";
            // 
            // tablesToolStripMenuItem
            // 
            this.tablesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tablesToolStripMenuItem.Image")));
            this.tablesToolStripMenuItem.Name = "tablesToolStripMenuItem";
            this.tablesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Shift)));
            this.tablesToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.tablesToolStripMenuItem.Text = "&Tables";
            this.tablesToolStripMenuItem.Click += new System.EventHandler(this.tablesToolStripMenuItem_Click);
            // 
            // programmabilityToolStripMenuItem
            // 
            this.programmabilityToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("programmabilityToolStripMenuItem.Image")));
            this.programmabilityToolStripMenuItem.Name = "programmabilityToolStripMenuItem";
            this.programmabilityToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Shift)));
            this.programmabilityToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.programmabilityToolStripMenuItem.Text = "Programmability";
            this.programmabilityToolStripMenuItem.Click += new System.EventHandler(this.programmabilityToolStripMenuItem_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(207, 6);
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("searchToolStripMenuItem.Image")));
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.searchToolStripMenuItem.Text = "&Search";
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // sQLToolStripMenuItem
            // 
            this.sQLToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serversExtendedToolStripMenuItem,
            this.toolStripMenuItem1,
            this.userActivityToolStripMenuItem,
            this.blockingInfoToolStripMenuItem});
            this.sQLToolStripMenuItem.Name = "sQLToolStripMenuItem";
            this.sQLToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.sQLToolStripMenuItem.Text = "&Surveillance";
            // 
            // serversExtendedToolStripMenuItem
            // 
            this.serversExtendedToolStripMenuItem.Name = "serversExtendedToolStripMenuItem";
            this.serversExtendedToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Shift)));
            this.serversExtendedToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.serversExtendedToolStripMenuItem.Text = "&Servers (extended)";
            this.serversExtendedToolStripMenuItem.Click += new System.EventHandler(this.serversExtendedToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(225, 6);
            // 
            // userActivityToolStripMenuItem
            // 
            this.userActivityToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("userActivityToolStripMenuItem.Image")));
            this.userActivityToolStripMenuItem.Name = "userActivityToolStripMenuItem";
            this.userActivityToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.userActivityToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.userActivityToolStripMenuItem.Text = "&Useractivity";
            this.userActivityToolStripMenuItem.Click += new System.EventHandler(this.userActivityToolStripMenuItem_Click);
            // 
            // blockingInfoToolStripMenuItem
            // 
            this.blockingInfoToolStripMenuItem.Name = "blockingInfoToolStripMenuItem";
            this.blockingInfoToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.blockingInfoToolStripMenuItem.Text = "&Blocking info";
            this.blockingInfoToolStripMenuItem.Visible = false;
            this.blockingInfoToolStripMenuItem.Click += new System.EventHandler(this.blockingInfoToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sQLToolStripMenuItem1,
            this.databaseCopyToolStripMenuItem,
            this.messageSendToolStripMenuItem,
            this.toolStripMenuItem9,
            this.maganePluginsToolStripMenuItem,
            this.refreshPluginsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // sQLToolStripMenuItem1
            // 
            this.sQLToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("sQLToolStripMenuItem1.Image")));
            this.sQLToolStripMenuItem1.Name = "sQLToolStripMenuItem1";
            this.sQLToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.sQLToolStripMenuItem1.Size = new System.Drawing.Size(159, 22);
            this.sQLToolStripMenuItem1.Text = "&SQL";
            this.sQLToolStripMenuItem1.Click += new System.EventHandler(this.sQLToolStripMenuItem1_Click);
            // 
            // databaseCopyToolStripMenuItem
            // 
            this.databaseCopyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("databaseCopyToolStripMenuItem.Image")));
            this.databaseCopyToolStripMenuItem.Name = "databaseCopyToolStripMenuItem";
            this.databaseCopyToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.databaseCopyToolStripMenuItem.Text = "Database copy";
            this.databaseCopyToolStripMenuItem.Click += new System.EventHandler(this.databaseCopyToolStripMenuItem_Click);
            // 
            // messageSendToolStripMenuItem
            // 
            this.messageSendToolStripMenuItem.Name = "messageSendToolStripMenuItem";
            this.messageSendToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.messageSendToolStripMenuItem.Text = "Message send";
            this.messageSendToolStripMenuItem.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(156, 6);
            // 
            // maganePluginsToolStripMenuItem
            // 
            this.maganePluginsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("maganePluginsToolStripMenuItem.Image")));
            this.maganePluginsToolStripMenuItem.Name = "maganePluginsToolStripMenuItem";
            this.maganePluginsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.maganePluginsToolStripMenuItem.Text = "&Manage plugins";
            this.maganePluginsToolStripMenuItem.Click += new System.EventHandler(this.maganePluginsToolStripMenuItem_Click);
            // 
            // refreshPluginsToolStripMenuItem
            // 
            this.refreshPluginsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshPluginsToolStripMenuItem.Image")));
            this.refreshPluginsToolStripMenuItem.Name = "refreshPluginsToolStripMenuItem";
            this.refreshPluginsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.refreshPluginsToolStripMenuItem.Text = "&Refresh plugins";
            this.refreshPluginsToolStripMenuItem.Click += new System.EventHandler(this.refreshPluginsToolStripMenuItem_Click);
            // 
            // pluginsToolStripMenuItem
            // 
            this.pluginsToolStripMenuItem.Name = "pluginsToolStripMenuItem";
            this.pluginsToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.pluginsToolStripMenuItem.Text = "&Plugins";
            this.pluginsToolStripMenuItem.Visible = false;
            // 
            // externalToolStripMenuItem
            // 
            this.externalToolStripMenuItem.Name = "externalToolStripMenuItem";
            this.externalToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.externalToolStripMenuItem.Text = "&External";
            this.externalToolStripMenuItem.Visible = false;
            // 
            // windowsToolStripMenuItem
            // 
            this.windowsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cascadeToolStripMenuItem,
            this.tileVerticalToolStripMenuItem,
            this.tileHorizontalToolStripMenuItem,
            this.toolStripMenuItem6});
            this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
            this.windowsToolStripMenuItem.Size = new System.Drawing.Size(62, 20);
            this.windowsToolStripMenuItem.Text = "&Windows";
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("cascadeToolStripMenuItem.Image")));
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.cascadeToolStripMenuItem.Text = "&Cascade";
            this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.cascadeToolStripMenuItem_Click);
            // 
            // tileVerticalToolStripMenuItem
            // 
            this.tileVerticalToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tileVerticalToolStripMenuItem.Image")));
            this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
            this.tileVerticalToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.tileVerticalToolStripMenuItem.Text = "Tile &Vertical";
            this.tileVerticalToolStripMenuItem.Click += new System.EventHandler(this.tileVerticalToolStripMenuItem_Click);
            // 
            // tileHorizontalToolStripMenuItem
            // 
            this.tileHorizontalToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tileHorizontalToolStripMenuItem.Image")));
            this.tileHorizontalToolStripMenuItem.Name = "tileHorizontalToolStripMenuItem";
            this.tileHorizontalToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.tileHorizontalToolStripMenuItem.Text = "Tile &Horizontal";
            this.tileHorizontalToolStripMenuItem.Click += new System.EventHandler(this.tileHorizontalToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(149, 6);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripMenuItem12,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check for updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(170, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem.Image")));
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton4,
            this.toolStripSeparator2,
            this.toolStripButton6,
            this.toolStripSeparator5,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton9,
            this.toolStripSeparator1,
            this.toolStripButton8,
            this.toolStripButton5,
            this.toolStripSeparator3,
            this.toolStripButton3,
            this.toolStripSeparator4,
            this.toolStripButton7});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(918, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "Exit";
            this.toolStripButton4.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton6.Text = "Refresh servers & databases";
            this.toolStripButton6.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Servers";
            this.toolStripButton1.ToolTipText = "Servers";
            this.toolStripButton1.Click += new System.EventHandler(this.serversToolStripMenuItem_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "Database";
            this.toolStripButton2.ToolTipText = "Database";
            this.toolStripButton2.Click += new System.EventHandler(this.databaseCleanupToolStripMenuItem_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton9.Text = "Tables";
            this.toolStripButton9.Click += new System.EventHandler(this.tablesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton8.Text = "Search";
            this.toolStripButton8.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton5.Text = "Useractivity";
            this.toolStripButton5.Click += new System.EventHandler(this.userActivityToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "Database cleanup";
            this.toolStripButton3.ToolTipText = "Database cleanup";
            this.toolStripButton3.Click += new System.EventHandler(this.databaseCleanupToolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton7.Text = "SQL";
            this.toolStripButton7.Click += new System.EventHandler(this.sQLToolStripMenuItem1_Click);
            // 
            // serverpanel
            // 
            this.serverpanel.Controls.Add(this.serverTV);
            this.serverpanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.serverpanel.Location = new System.Drawing.Point(0, 49);
            this.serverpanel.Name = "serverpanel";
            this.serverpanel.Size = new System.Drawing.Size(200, 584);
            this.serverpanel.TabIndex = 13;
            this.serverpanel.Visible = false;
            // 
            // serverTV
            // 
            this.serverTV.ContextMenuStrip = this.ServerTVPM;
            this.serverTV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.serverTV.HideSelection = false;
            this.serverTV.ImageIndex = 0;
            this.serverTV.ImageList = this.imageList1;
            this.serverTV.Location = new System.Drawing.Point(0, 0);
            this.serverTV.Name = "serverTV";
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "Node1";
            treeNode1.Text = "Node1";
            treeNode2.Name = "Node0";
            treeNode2.Text = "Server";
            this.serverTV.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2});
            this.serverTV.SelectedImageIndex = 0;
            this.serverTV.ShowNodeToolTips = true;
            this.serverTV.Size = new System.Drawing.Size(200, 584);
            this.serverTV.TabIndex = 1;
            this.serverTV.MouseDown += new System.Windows.Forms.MouseEventHandler(this.serverTV_MouseDown);
            // 
            // ServerTVPM
            // 
            this.ServerTVPM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manageServersToolStripMenuItem,
            this.refreshToolStripMenuItem});
            this.ServerTVPM.Name = "ServerTVPM";
            this.ServerTVPM.Size = new System.Drawing.Size(163, 48);
            // 
            // manageServersToolStripMenuItem
            // 
            this.manageServersToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("manageServersToolStripMenuItem.Image")));
            this.manageServersToolStripMenuItem.Name = "manageServersToolStripMenuItem";
            this.manageServersToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.manageServersToolStripMenuItem.Text = "Manage servers";
            this.manageServersToolStripMenuItem.Click += new System.EventHandler(this.serversToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem.Image")));
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(200, 49);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 584);
            this.splitter1.TabIndex = 14;
            this.splitter1.TabStop = false;
            // 
            // ServerPM
            // 
            this.ServerPM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serverinfoToolStripMenuItem,
            this.administrateToolStripMenuItem,
            this.databaseToolStripMenuItem,
            this.databaseCleanupToolStripMenuItem2,
            this.toolStripMenuItem7,
            this.tablesToolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.sQLToolStripMenuItem2,
            this.toolStripMenuItem13,
            this.refreshToolStripMenuItem1});
            this.ServerPM.Name = "ServerPM";
            this.ServerPM.Size = new System.Drawing.Size(202, 204);
            this.ServerPM.Opening += new System.ComponentModel.CancelEventHandler(this.ServerPM_Opening);
            // 
            // serverinfoToolStripMenuItem
            // 
            this.serverinfoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("serverinfoToolStripMenuItem.Image")));
            this.serverinfoToolStripMenuItem.Name = "serverinfoToolStripMenuItem";
            this.serverinfoToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.serverinfoToolStripMenuItem.Text = "Serverinfo";
            this.serverinfoToolStripMenuItem.Click += new System.EventHandler(this.serverinfoToolStripMenuItem_Click);
            // 
            // administrateToolStripMenuItem
            // 
            this.administrateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("administrateToolStripMenuItem.Image")));
            this.administrateToolStripMenuItem.Name = "administrateToolStripMenuItem";
            this.administrateToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.administrateToolStripMenuItem.Text = "Manage";
            this.administrateToolStripMenuItem.Click += new System.EventHandler(this.serversToolStripMenuItem_Click_1);
            // 
            // databaseToolStripMenuItem
            // 
            this.databaseToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("databaseToolStripMenuItem.Image")));
            this.databaseToolStripMenuItem.Name = "databaseToolStripMenuItem";
            this.databaseToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.databaseToolStripMenuItem.Text = "Database administration";
            this.databaseToolStripMenuItem.Click += new System.EventHandler(this.databaseToolStripMenuItem_Click);
            // 
            // databaseCleanupToolStripMenuItem2
            // 
            this.databaseCleanupToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("databaseCleanupToolStripMenuItem2.Image")));
            this.databaseCleanupToolStripMenuItem2.Name = "databaseCleanupToolStripMenuItem2";
            this.databaseCleanupToolStripMenuItem2.Size = new System.Drawing.Size(201, 22);
            this.databaseCleanupToolStripMenuItem2.Text = "Database maintenance";
            this.databaseCleanupToolStripMenuItem2.Click += new System.EventHandler(this.databaseCleanupToolStripMenuItem2_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(198, 6);
            // 
            // tablesToolStripMenuItem1
            // 
            this.tablesToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("tablesToolStripMenuItem1.Image")));
            this.tablesToolStripMenuItem1.Name = "tablesToolStripMenuItem1";
            this.tablesToolStripMenuItem1.Size = new System.Drawing.Size(201, 22);
            this.tablesToolStripMenuItem1.Text = "Tables";
            this.tablesToolStripMenuItem1.Click += new System.EventHandler(this.tablesToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(198, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem3.Image")));
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(201, 22);
            this.toolStripMenuItem3.Text = "User ativity";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(198, 6);
            // 
            // sQLToolStripMenuItem2
            // 
            this.sQLToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("sQLToolStripMenuItem2.Image")));
            this.sQLToolStripMenuItem2.Name = "sQLToolStripMenuItem2";
            this.sQLToolStripMenuItem2.Size = new System.Drawing.Size(201, 22);
            this.sQLToolStripMenuItem2.Text = "SQL";
            this.sQLToolStripMenuItem2.Click += new System.EventHandler(this.sQLToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(198, 6);
            // 
            // refreshToolStripMenuItem1
            // 
            this.refreshToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("refreshToolStripMenuItem1.Image")));
            this.refreshToolStripMenuItem1.Name = "refreshToolStripMenuItem1";
            this.refreshToolStripMenuItem1.Size = new System.Drawing.Size(201, 22);
            this.refreshToolStripMenuItem1.Text = "Refresh";
            this.refreshToolStripMenuItem1.Click += new System.EventHandler(this.refreshToolStripMenuItem1_Click);
            // 
            // DBPM
            // 
            this.DBPM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userAtivityToolStripMenuItem,
            this.toolStripMenuItem5,
            this.tablesToolStripMenuItem2,
            this.programmabilityToolStripMenuItem1,
            this.toolStripMenuItem11,
            this.propertiesToolStripMenuItem,
            this.functionsToolStripMenuItem});
            this.DBPM.Name = "DBPM";
            this.DBPM.Size = new System.Drawing.Size(162, 142);
            this.DBPM.Opening += new System.ComponentModel.CancelEventHandler(this.DBPM_Opening);
            // 
            // userAtivityToolStripMenuItem
            // 
            this.userAtivityToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("userAtivityToolStripMenuItem.Image")));
            this.userAtivityToolStripMenuItem.Name = "userAtivityToolStripMenuItem";
            this.userAtivityToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.userAtivityToolStripMenuItem.Text = "User ativity";
            this.userAtivityToolStripMenuItem.Click += new System.EventHandler(this.userAtivityToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem5.Image")));
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItem5.Text = "SQL";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // tablesToolStripMenuItem2
            // 
            this.tablesToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("tablesToolStripMenuItem2.Image")));
            this.tablesToolStripMenuItem2.Name = "tablesToolStripMenuItem2";
            this.tablesToolStripMenuItem2.Size = new System.Drawing.Size(161, 22);
            this.tablesToolStripMenuItem2.Text = "Tables";
            this.tablesToolStripMenuItem2.Click += new System.EventHandler(this.tablesToolStripMenuItem2_Click);
            // 
            // programmabilityToolStripMenuItem1
            // 
            this.programmabilityToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("programmabilityToolStripMenuItem1.Image")));
            this.programmabilityToolStripMenuItem1.Name = "programmabilityToolStripMenuItem1";
            this.programmabilityToolStripMenuItem1.Size = new System.Drawing.Size(161, 22);
            this.programmabilityToolStripMenuItem1.Text = "Programmability";
            this.programmabilityToolStripMenuItem1.Click += new System.EventHandler(this.programmabilityToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(158, 6);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("propertiesToolStripMenuItem.Image")));
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.propertiesToolStripMenuItem.Text = "Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // functionsToolStripMenuItem
            // 
            this.functionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backupToolStripMenuItem,
            this.restoreToolStripMenuItem});
            this.functionsToolStripMenuItem.Name = "functionsToolStripMenuItem";
            this.functionsToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.functionsToolStripMenuItem.Text = "Functions";
            // 
            // backupToolStripMenuItem
            // 
            this.backupToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("backupToolStripMenuItem.Image")));
            this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
            this.backupToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.backupToolStripMenuItem.Text = "Backup";
            this.backupToolStripMenuItem.Click += new System.EventHandler(this.backupToolStripMenuItem_Click);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("restoreToolStripMenuItem.Image")));
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.restoreToolStripMenuItem.Text = "Restore";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipText = "SQL Administration";
            this.notifyIcon1.BalloonTipTitle = "SQL Administration";
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "SQL Administration";
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            // 
            // Worktimer
            // 
            this.Worktimer.Interval = 200;
            this.Worktimer.Tick += new System.EventHandler(this.Worktimer_Tick);
            // 
            // Starttimer
            // 
            this.Starttimer.Interval = 3000;
            this.Starttimer.Tick += new System.EventHandler(this.Starttimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(918, 655);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.serverpanel);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL administration";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.Click += new System.EventHandler(this.MainForm_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.serverpanel.ResumeLayout(false);
            this.ServerTVPM.ResumeLayout(false);
            this.ServerPM.ResumeLayout(false);
            this.DBPM.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sQLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem userActivityToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.Panel serverpanel;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serverlistToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip ServerPM;
        private System.Windows.Forms.ToolStripMenuItem administrateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ContextMenuStrip DBPM;
        private System.Windows.Forms.ToolStripMenuItem userAtivityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databaseCleanupToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem serverinfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ContextMenuStrip ServerTVPM;
        private System.Windows.Forms.ToolStripMenuItem manageServersToolStripMenuItem;
        private System.Windows.Forms.TreeView serverTV;
        private System.Windows.Forms.ToolStripMenuItem sQLToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripMenuItem serversExtendedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripMenuItem administrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serversToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databaseCleanupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serverObjectsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sQLToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem windowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tablesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blockingInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem messageSendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cascadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileVerticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileHorizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem tablesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tablesToolStripMenuItem2;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ToolStripMenuItem minimizeToTrayToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pluginsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem externalToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem refreshPluginsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maganePluginsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitSaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripStatusLabel Infolabel;
        private System.Windows.Forms.ToolStripProgressBar Workprg;
        private System.Windows.Forms.ToolStripMenuItem functionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.Timer Worktimer;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem databaseCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem databaseCleanupToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sessionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.Timer Starttimer;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem programmabilityToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem programmabilityToolStripMenuItem1;
    }
}
