/*
 * Main MDI window of the SQL administration tool: it builds the server/database tree, opens child
 * windows from menus, toolbar and context menus, and runs backup and restore with a progress
 * animation in the status bar. Status and server-list changes arrive through an Observer attached
 * to Program.NotiFyServer; mtServer redraws the tree and mtStatusMessage updates the cursor, the
 * splash form or the status bar. Open child windows can be saved as a session and recreated at
 * startup, with each child asked by reflection to save or load its own state by index. Plugins are
 * found as DLLs in "*.Plugin" folders under the working path, and their menu entries are added to
 * the Plugins or External menus. Closing is steered by fForcedClose: unless it is set, the user
 * setting MinimizeOnClose can turn a close into hiding in the tray.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using SQLAdminPluginInterface;

namespace SQLAdministration
{
    public partial class MainForm : Form, ISQLAdminPluginHost
    {

        /// <summary>
        /// Names the long server operation that Worktimer is animating;
        /// backupToolStripMenuItem_Click and restoreToolStripMenuItem_Click set it just before
        /// starting the work.
        /// </summary>
        private enum WorkState
        {
            /// <summary>
            /// No backup or restore is running, so Worktimer_Tick moves no progress bar while
            /// waiting.
            /// </summary>
            wsNone,
            wsRestore,
            wsBackup
        }

        /// <summary>
        /// Created in MainForm_Load on Program.NotiFyServer; its Update event feeds
        /// mainObserver_Update with tree refreshes and status messages.
        /// </summary>
        private Observer mainObserver;
        //- Session saving
        private bool fSessionSave = false;
        // - This will be set by the system while programm is closing.
        private bool fForcedClose = false;
        /// <summary>
        /// Plugin instances created by FindPlugins; emptied by RemovePlugins before each rescan, so
        /// this list only ever holds the last scan's plugins.
        /// </summary>
        private List<ISQLAdminPlugin> fPlugins = new List<ISQLAdminPlugin>();
        /// <summary>
        /// Set before a backup or restore starts; Worktimer_Tick only moves the progress bar for
        /// wsRestore or wsBackup.
        /// </summary>
        private WorkState fworkstate = WorkState.wsNone;
        /// <summary>
        /// Set by qt_OnDone when the backup or restore query finishes; Worktimer_Tick polls it,
        /// reports the outcome and sets it back to false.
        /// </summary>
        private bool fQueryIsDone = false;
        /// <summary>
        /// Error from the finished query thread, or null; Worktimer_Tick shows its Message in the
        /// status bar and then clears it.
        /// </summary>
        private Exception fQueryError = null;

        /// <summary>
        /// The designer code creates and wires all controls, menus, timers and event handlers;
        /// nothing else runs at construction.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles two messages from outside the process: a request to bring this window forward,
        /// and WM_COPYDATA carrying startup parameters.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The show request brings the window back from the tray or from minimized.
            if (m.Msg == Program.NativeMethods.WM_SHOWSQLADMIN)
            {
                ShowProgram();
            }
            else
                if (m.Msg == Win32.WM_COPYDATA)
                {
                    // The sender's COPYDATASTRUCT is read from LParam; its lpData is treated as a
                    // null-terminated UTF-16 string.
                    Win32.CopyDataStruct lCData = (Win32.CopyDataStruct)
                        System.Runtime.InteropServices.Marshal.PtrToStructure(m.LParam, typeof(Win32.CopyDataStruct));
                    string lParams = System.Runtime.InteropServices.Marshal.PtrToStringUni(lCData.lpData);

                    // The string is parsed into a Params object and handled like command-line
                    // parameters. A "SQL" key opens a query window for the given server and
                    // database.
                    Params lParameters = new Params();
                    lParameters.FromCopyString(lParams);
                    ValidateStartupParams(lParameters);
                }
            // Both custom messages still go on to the default handling.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Brings the window back from the tray. The icon is hidden, the form is shown and restored
        /// from minimized, and then brought to the front.
        /// </summary>
        private void ShowProgram()
        {
            notifyIcon1.Visible = false;
            Show();
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            // Setting TopMost to true and then back to its saved value brings the window to the
            // front without leaving it topmost.
            bool lTopMost = this.TopMost;
            this.TopMost = true;
            this.TopMost = lTopMost;
        }

        /// <summary>
        /// Opens the Servers window. The designer wires this to toolbar button 1 and to the tree's
        /// "Manage servers" context item.
        /// </summary>
        private void serversToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ServersF lForm = new ServersF();
            lForm.MdiParent = this;
            // The child's title comes from the clicked menu item or toolbar button, without its
            // '&' mnemonic markers. For any other sender the form keeps its default title.
            if (sender is ToolStripDropDownItem)
                lForm.Text = CleanTitle((sender as ToolStripDropDownItem).Text);
            if (sender is ToolStripButton)
                lForm.Text = CleanTitle((sender as ToolStripButton).Text);
            lForm.Show();
        }

        /// <summary>
        /// Opens the database administration window for all servers. It is used by the
        /// Administration menu item (F6) and toolbar button 2.
        /// </summary>
        private void databaseCleanupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DatabaseFrm lForm = new DatabaseFrm();
            lForm.MdiParent = this;
            if (sender is ToolStripDropDownItem)
                lForm.Text = CleanTitle((sender as ToolStripDropDownItem).Text);
            if (sender is ToolStripButton)
                lForm.Text = CleanTitle((sender as ToolStripButton).Text);
            lForm.Show();
        }

        /// <summary>
        /// Opens the database maintenance window. It is used by the Administration menu item (F7)
        /// and toolbar button 3.
        /// </summary>
        private void databaseCleanupToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DBCleanup lForm = new DBCleanup();
            lForm.MdiParent = this;
            if (sender is ToolStripDropDownItem)
                lForm.Text = CleanTitle((sender as ToolStripDropDownItem).Text);
            if (sender is ToolStripButton)
                lForm.Text = CleanTitle((sender as ToolStripButton).Text);
            lForm.Show();
        }

        /// <summary>
        /// Writes the open MDI children as a session under the key "Mainf.SessionSave". Each child
        /// becomes "FullTypeName|Title", and entries are joined by '\r'.
        /// </summary>
        private void SaveSession()
        {
            int index = 0;
            string lSessionText = "";
            // Two open children give, for example,
            // "SQLAdministration.SQLF|SQL\rSQLAdministration.TablesF|Tables". Their positions 0
            // and 1 are the indexes passed on.
            foreach (Form c in this.MdiChildren)
            {
                if (lSessionText.Length > 0)
                    lSessionText += '\r';
                lSessionText += c.GetType().ToString() + "|" + c.Text;
                // A child with a public SaveSession method is called with its position so it can
                // store its own state under that index. Children without the method are only
                // listed.
                InvokeMethod(c, "SaveSession", new object[] { index });
                index++;
            }
            SessionSaverU.SetSessionSaverKey("Mainf.SessionSave", lSessionText);
        }

        /// <summary>
        /// Decides whether closing should save the session. An explicit "Save session &amp; Exit"
        /// (fSessionSave) always wins; otherwise the user setting SaveSessionOnClose must equal
        /// "Y", in any letter case.
        /// </summary>
        private bool DoSaveSesion()
        {
            bool lDoSave = false;
            List<UserSettingsU.UserSetting> lList = UserSettingsU.GetUserSettingsList();
            UserSettingsU.UserSetting lItem = UserSettingsU.GetUserSettingsKey(lList, "SaveSessionOnClose");
            if (lItem != null)
            {
                // A missing setting leaves lDoSave false, so no session is saved unless
                // fSessionSave is set.
                lDoSave = ((lItem.Value.ToUpper().Equals("Y")));
            }
            return fSessionSave ? true : lDoSave;
        }

        /// <summary>
        /// Sets the save flag first, so the shared exit path below saves the session whatever the
        /// user setting says.
        /// </summary>
        private void exitSaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fSessionSave = true;
            exitToolStripMenuItem_Click(sender, e);

        }

        /// <summary>
        /// Closes the application on purpose. The session is saved if DoSaveSesion says so, and
        /// every child is marked and closed before the main form.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This flag must be set before Close(), otherwise MainForm_FormClosing may cancel the
            // close and hide to the tray.
            fForcedClose = true;

            // The session has to be saved before the children close, because SaveSession reads
            // MdiChildren.
            if (DoSaveSesion())
                SaveSession();
            // Reset so that a later exit falls back to the user setting.
            fSessionSave = false;

            foreach (Form c in this.MdiChildren)
            {
                // Each child is tagged "FORCED" before it is closed; session end and session
                // loading mark children the same way.
                c.Tag = "FORCED";
                c.Close();
            }
            // Reaches MainForm_FormClosing with fForcedClose true, so the close is not turned into
            // minimize-to-tray.
            Close();
        }

        /// <summary>
        /// Stretches the info label to fill the status bar beside the progress bar. At the designer
        /// size, 918 - 100 - 50 gives a label width of 768.
        /// </summary>
        private void SetStatuspanel()
        {
            Infolabel.Width = this.ClientSize.Width - Workprg.Width - 50;
        }

        /// <summary>
        /// Startup sequence; the order matters because later steps use the results of earlier ones.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Subscribing first means status messages raised while the server list loads already
            // reach the splash form or the status bar.
            mainObserver = new Observer(Program.NotiFyServer);
            mainObserver.Update += new UpdateEventHandler(mainObserver_Update);
            Application.EnableVisualStyles();
            // The user settings file is checked before any setting is read below.
            ProgSettings.CheckUserFile();
            UserSettingsU.UserSetting lFull = UserSettingsU.GetUserSettingsKey(UserSettingsU.GetUserSettingsList(), "AlwaysShowServerlist");
            // A "FullLoad" startup parameter passes true to Load; without it, false is passed.
            if (Program.fParams.ValueExists("FullLoad"))
                Program.FullServerList.Load(true);
            else
                Program.FullServerList.Load(false);
            if (lFull != null)
            {
                // With AlwaysShowServerlist set to "Y", the server tree panel is shown at startup.
                // The panel is hidden by default in the designer.
                if (lFull.Value.ToUpper().Equals("Y"))
                    this.serverlistToolStripMenuItem_Click(sender, e);
            }
            // If loading produced no server list, the Servers window opens so servers can be
            // entered.
            if (Program.FullServerList.Servers == null)
                this.serversToolStripMenuItem_Click_1(sender, e);

            // When the Windows session ends, children are closed through
            // SystemEvents_SessionEnded.
            Microsoft.Win32.SystemEvents.SessionEnded += new Microsoft.Win32.SessionEndedEventHandler(SystemEvents_SessionEnded);
            SetStatuspanel();
            // Plugins are loaded after the server list, because FindPlugins copies
            // Program.FullServerList.Servers into every plugin.
            RefreshPlugins();

            // Command-line parameters are handled after plugins load and before the saved session
            // is restored.
            ValidateStartupParams(Program.fParams);

            LoadSession();
        }

        /// <summary>
        /// Creates and shows the splash form stored in Program.fSplashForm. DoEvents lets it paint
        /// before the caller continues.
        /// </summary>
        private void DoSplash()
        {
            Program.fSplashForm = new SplashForm();
            Program.fSplashForm.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Opens an SQL query window when the parameters contain "SQL". The server comes from "S"
        /// and the database from "D". Used both at startup and for WM_COPYDATA requests.
        /// </summary>
        private void ValidateStartupParams(Params aParams)
        {
            if (aParams.ValueExists("SQL"))
            {
                string lServer = aParams.Value("S");
                string lDatabase = aParams.Value("D");
                SQLF lSQLF = new SQLF();
                lSQLF.MdiParent = this;
                lSQLF.Text = "SQL";
                lSQLF.Server = lServer;
                lSQLF.Database = lDatabase;
                lSQLF.Show();
            }
        }

        /// <summary>
        /// On Windows logoff or shutdown, the form is shown and fForcedClose is set. Every MDI
        /// child is marked "FORCED" and closed.
        /// </summary>
        private void SystemEvents_SessionEnded(object sender, Microsoft.Win32.SessionEndedEventArgs e)
        {
            this.Show();
            fForcedClose = true;
            foreach (Form c in this.MdiChildren)
            {
                c.Tag = "FORCED";
                c.Close();
            }
        }


        /// <summary>
        /// Receives notifications from Program.NotiFyServer. Other message types, and status
        /// messages whose Data is not a StatusMessage, are ignored.
        /// </summary>
        private void mainObserver_Update(UpdateEventArgs e)
        {
            if (e.Message == MessageType.mtServer)
                ShowServers();
            if (e.Message == MessageType.mtStatusMessage)
            {
                if (e.Data != null)
                {
                    if (e.Data is StatusMessage)
                    {
                        // Waitcursor selects the hourglass for the whole main form; any other
                        // value resets it to the default cursor.
                        if ((e.Data as StatusMessage).Waitcursor)
                            this.Cursor = Cursors.WaitCursor;
                        else
                        {
                            this.Cursor = Cursors.Default;
                        }
                        // While the splash form exists, status text goes there instead of the
                        // status bar. Progress is only shown once the splash is gone.
                        if (Program.fSplashForm != null)
                        {
                            Program.fSplashForm.ShowStatus((e.Data as StatusMessage).Info);
                        }
                        else
                        {
                            Infolabel.Text = (e.Data as StatusMessage).Info;
                            // Progress is a percentage scaled to the bar's Maximum with integer
                            // arithmetic. For example, 40 with Maximum 100 gives 40, and 40 with
                            // Maximum 250 gives 100.
                            Workprg.Value = (e.Data as StatusMessage).Progress * Workprg.Maximum / 100;
                        }
                        // Lets the label, progress bar and cursor repaint even when the sender is
                        // busy on the UI thread.
                        Application.DoEvents();
                    }
                }
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox lAbout = new AboutBox();
            lAbout.ShowDialog();
        }

        /// <summary>
        /// Opens the user activity window with no server preset, from the Surveillance menu (F9) or
        /// toolbar button 5.
        /// </summary>
        private void userActivityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserActivityF lForm = new UserActivityF();
            lForm.MdiParent = this;
            if (sender is ToolStripDropDownItem)
                lForm.Text = CleanTitle((sender as ToolStripDropDownItem).Text);
            if (sender is ToolStripButton)
                lForm.Text = CleanTitle((sender as ToolStripButton).Text);
            lForm.Show();
        }

        /// <summary>
        /// Rebuilds the server tree from Program.FullServerList. Server nodes use image 0, working
        /// databases image 1 and databases failing DBOk image 2. The context menu handlers rely on
        /// these indexes.
        /// </summary>
        private void ShowServers()
        {
            // Clearing first also removes the placeholder "Server"/"Node1" nodes the designer puts
            // in the tree.
            serverTV.Nodes.Clear();
            List<ServerItem> lList = Program.FullServerList.Servers;
            if (lList != null)
            {
                TreeNode lServer;
                TreeNode lDatabase;
                int lImageIndex;
                foreach (ServerItem c in lList)
                {
                    try
                    {
                        // Entries with an empty server name get no node.
                        if (c.Server.Length > 0)
                        {
                            lServer = serverTV.Nodes.Add(c.Server);
                            lServer.ImageIndex = 0;
                            lServer.SelectedImageIndex = 0;
                            lServer.ContextMenuStrip = ServerPM;
                            // - Save reference
                            lServer.Tag = c;

                            // Each database becomes a child of its server, with the tooltip from
                            // MakeTooltip and the DBPM context menu.
                            foreach (Databasestructure lDatabasestructure in c.Databases)
                            {
                                lDatabase = lServer.Nodes.Add(lDatabasestructure.Name);
                                lDatabase.ToolTipText = lDatabasestructure.MakeTooltip();
                                lImageIndex = 1;
                                // A database that fails DBOk gets image 2. Database context
                                // actions that test for ImageIndex 1 therefore do nothing on such
                                // nodes.
                                if (!lDatabasestructure.DBOk())
                                    lImageIndex = 2;
                                lDatabase.ImageIndex = lImageIndex;
                                lDatabase.SelectedImageIndex = lImageIndex;
                                lDatabase.ContextMenuStrip = DBPM;
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Toggles the server tree panel. The tree is rebuilt just before the panel is shown, and
        /// hiding does not touch the nodes.
        /// </summary>
        private void serverlistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!serverpanel.Visible)
            {
                ShowServers();
                serverpanel.Visible = true;
            }
            else
                serverpanel.Visible = false;
        }

        /// <summary>
        /// Opens database administration limited to the server node that is selected. Unlike the
        /// main-menu version, the title keeps the item text unchanged.
        /// </summary>
        private void databaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serverTV.SelectedNode != null)
            {
                // Only server nodes (image 0) qualify; for database nodes or no selection nothing
                // happens.
                if (serverTV.SelectedNode.ImageIndex == 0)
                {
                    DatabaseFrm lForm = new DatabaseFrm();
                    lForm.Server = serverTV.SelectedNode.Text;
                    lForm.MdiParent = this;
                    if (sender is ToolStripDropDownItem)
                        lForm.Text = (sender as ToolStripDropDownItem).Text;
                    if (sender is ToolStripButton)
                        lForm.Text = (sender as ToolStripButton).Text;
                    lForm.Show();
                }
            }
        }

        /// <summary>
        /// Opens database maintenance for the selected server node only; other nodes are ignored.
        /// </summary>
        private void databaseCleanupToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (serverTV.SelectedNode != null)
            {
                if (serverTV.SelectedNode.ImageIndex == 0)
                {
                    DBCleanup lForm = new DBCleanup();
                    lForm.Server = serverTV.SelectedNode.Text;
                    lForm.MdiParent = this;

                    if (sender is ToolStripDropDownItem)
                        lForm.Text = (sender as ToolStripDropDownItem).Text;
                    if (sender is ToolStripButton)
                        lForm.Text = (sender as ToolStripButton).Text;
                    lForm.Show();
                }
            }
        }

        /// <summary>
        /// Opens user activity for one database: the server comes from the parent node and the
        /// database from the clicked node. It only applies to databases with image 1.
        /// </summary>
        private void userAtivityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serverTV.SelectedNode != null)
            {
                if (serverTV.SelectedNode.ImageIndex == 1)
                {
                    UserActivityF lForm = new UserActivityF();
                    lForm.MdiParent = this;
                    lForm.Text = "Useractivity";
                    lForm.Server = serverTV.SelectedNode.Parent.Text;
                    lForm.Database = serverTV.SelectedNode.Text;
                    lForm.Show();
                }
            }
        }

        /// <summary>
        /// Shows a dialog with server information. The information is built by
        /// SQLHelper.ServerInformation using the credentials of the ServerItem stored in the node's
        /// Tag by ShowServers.
        /// </summary>
        private void serverinfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serverTV.SelectedNode != null)
            {
                if (serverTV.SelectedNode.ImageIndex == 0)
                {
                    string lInfo;
                    string lCaption = "Server info...";
                    ServerItem lServer = serverTV.SelectedNode.Tag as ServerItem;
                    SQLHelper.ServerInformation lInfoClass = new SQLHelper.ServerInformation(lServer.Server, lServer.Username, lServer.Password);
                    lInfo = lInfoClass.MakeServerInfo();
                    InfoDlg lDialog = new InfoDlg();
                    lDialog.Text = lCaption;
                    lDialog.Info = lInfo;
                    lDialog.ShowDialog();
                }
            }
        }




        /// <summary>
        /// Opens user activity for a whole server, passing "(All)" as the database.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            if (serverTV.SelectedNode != null)
            {
                if (serverTV.SelectedNode.ImageIndex == 0)
                {
                    UserActivityF lForm = new UserActivityF();
                    lForm.MdiParent = this;
                    lForm.Text = "Useractivity";
                    lForm.Server = serverTV.SelectedNode.Text;
                    lForm.Database = "(All)";
                    lForm.Show();
                }
            }
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            ShowServers();
        }

        /// <summary>
        /// Always opens an SQL query window. A server is preset only when the selected tree node is
        /// a server node. The designer wires this to the Tools menu (F10), toolbar button 7 and the
        /// server context menu.
        /// </summary>
        private void sQLToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SQLF lForm = new SQLF();
            lForm.MdiParent = this;
            lForm.Text = "SQL";
            if (serverTV.SelectedNode != null)
            {
                if (serverTV.SelectedNode.ImageIndex == 0)
                {
                    lForm.Server = serverTV.SelectedNode.Text;
                }
            }
            lForm.Show();
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Backs up the selected database to a file the user picks on the server. The work is
        /// started in the background through DatabaseBackup, and Worktimer shows progress until
        /// qt_OnDone reports completion.
        /// </summary>
        private void backupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serverTV.SelectedNode != null)
            {
                if (serverTV.SelectedNode.ImageIndex == 1)
                {
                    // The server entry with its credentials is looked up by the parent node's
                    // name.
                    ServerItem lInstance = FileUtils.FindServer(Program.FullServerList.Servers, serverTV.SelectedNode.Parent.Text);
                    // Stays null unless an exception occurs; the message dialog below is only
                    // shown when it was created.
                    MessageInfoClass lInfo = null;
                    try
                    {

                        SQLPathD lForm = new SQLPathD();
                        lForm.Text = "Select databasefile...";
                        lForm.Server = lInstance.Server;
                        lForm.Username = lInstance.Username;
                        lForm.Password = lInstance.Password;
                        lForm.ShowFiles = true;
                        lForm.Showfilepanel = true;
                        lForm.Initialize();
                        if (lForm.ShowDialog() == DialogResult.OK)
                        {
                            DialogResult lResResult = DialogResult.Yes;
                            string lName;
                            // A name without a backslash is not a full path, so FullFilename is
                            // used; a name with one is taken as it is.
                            if (lForm.Filename.IndexOf('\\') < 0)
                                lName = lForm.FullFilename;
                            else
                                lName = lForm.Filename;
                            // The existence check runs against the server's file system with the
                            // stored credentials. Only an existing file prompts, and the prompt
                            // defaults to Yes.
                            if (SQLHelper.DatabaseHelper.FileExists(lName, lInstance.Server, lInstance.Username, lInstance.Password))
                                lResResult = MessageBox.Show(this, "File already exists, do you want to overwrite ?", "Overwrite...", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            if (lResResult == DialogResult.Yes)
                            {
                                // The work state and label are set before starting, so the first
                                // Worktimer tick already animates the backup.
                                fworkstate = WorkState.wsBackup;
                                Infolabel.Text = "Backup...";
                                DatabaseBackup lBackup = new DatabaseBackup(lInstance,
                                    lName,
                                    serverTV.SelectedNode.Text,
                                    new SQLHelper.QueryThread.OnDoneEvent(qt_OnDone), null);
                                // Worktimer is started only when Execute reports that the backup
                                // was started.
                                if (lBackup.Execute())
                                    Worktimer.Enabled = true;
                            }
                        }
                    }
                    catch (Exception eErr)
                    {
                        if (lInfo == null)
                            lInfo = new MessageInfoClass();
                        lInfo.AddMessage("Error", eErr.Message);
                    }
                    if (lInfo != null)
                    {
                        MessageInfoF lForm = new MessageInfoF();
                        lForm.infoMessages = lInfo;
                        lForm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Restores the selected database from a backup file on the server. It refuses while the
        /// database has users, and runs in the background like a backup.
        /// </summary>
        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serverTV.SelectedNode != null)
            {
                if (serverTV.SelectedNode.ImageIndex == 1)
                {
                    ServerItem lInstance = FileUtils.FindServer(Program.FullServerList.Servers, serverTV.SelectedNode.Parent.Text);
                    MessageInfoClass lInfo = null;
                    try
                    {
                        SqlConnection.ClearAllPools(); // - only other users' connections count as in use
                        // Any user connected to the database blocks the restore with an error
                        // message instead of the file dialog.
                        if (SQLHelper.DatabaseHelper.GetDBUserCount(lInstance.Server, lInstance.Username, lInstance.Password, serverTV.SelectedNode.Text) > 0)
                        {
                            if (lInfo == null)
                                lInfo = new MessageInfoClass();
                            lInfo.AddMessage("Error", "Database is in use (Check useractivity)");
                        }
                        else
                        {
                            SQLPathD lForm = new SQLPathD();
                            lForm.Text = "Select backupfile...";
                            lForm.Server = lInstance.Server;
                            lForm.Username = lInstance.Username;
                            lForm.Password = lInstance.Password;
                            lForm.ShowFiles = true;
                            lForm.Showfilepanel = true;
                            lForm.Initialize();
                            if (lForm.ShowDialog() == DialogResult.OK)
                            {
                                // An empty file name falls back to the selected path, so choosing
                                // a file or just a path both give a restore source.
                                string lFileName = (lForm.Filename.Length > 0 ? lForm.Filename : lForm.SelectedPath);
                                // The restore file must exist on the server; otherwise "Unable to
                                // locate restorefile" is reported and nothing runs.
                                if (SQLHelper.DatabaseHelper.FileExists(lFileName, lInstance.Server, lInstance.Username, lInstance.Password))
                                {
                                    fworkstate = WorkState.wsRestore;
                                    Infolabel.Text = "Restoring...";
                                    DatabaseRestore lRestore = new DatabaseRestore(lInstance, lFileName, serverTV.SelectedNode.Text,
                                        new SQLHelper.QueryThread.OnDoneEvent(qt_OnDone),
                                        null);
                                    // If Execute fails with a non-empty Error, the status text is
                                    // cleared and the error goes to the message dialog. If it
                                    // fails with an empty Error, nothing is shown.
                                    if (lRestore.Execute())
                                        Worktimer.Enabled = true;
                                    else
                                    {
                                        if (lRestore.Error.Length > 0)
                                        {
                                            Infolabel.Text = "";
                                            if (lInfo == null)
                                                lInfo = new MessageInfoClass();
                                            lInfo.AddMessage("Error", lRestore.Error);
                                        }
                                    }
                                }
                                else
                                {
                                    if (lInfo == null)
                                        lInfo = new MessageInfoClass();
                                    lInfo.AddMessage("Error", "Unable to locate restorefile");
                                }

                            }
                        }
                    }
                    catch (Exception eErr)
                    {
                        if (lInfo == null)
                            lInfo = new MessageInfoClass();
                        lInfo.AddMessage("Error", eErr.Message);
                    }
                    if (lInfo != null)
                    {
                        MessageInfoF lForm = new MessageInfoF();
                        lForm.infoMessages = lInfo;
                        lForm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Edits the selected database's properties in a DatabaseD dialog in Edit state. Changes
        /// are written with UpdateDatabase only when the dialog returns OK.
        /// </summary>
        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serverTV.SelectedNode != null)
            {
                if (serverTV.SelectedNode.ImageIndex == 1)
                {
                    ServerItem lInstance = FileUtils.FindServer(Program.FullServerList.Servers, serverTV.SelectedNode.Parent.Text);

                    DatabaseD lForm = new DatabaseD();
                    lForm.Text = "Properties ( " + serverTV.SelectedNode.Parent.Text + " )";
                    lForm.Server = serverTV.SelectedNode.Parent.Text;
                    lForm.Username = lInstance.Username;
                    lForm.Password = lInstance.Password;
                    lForm.Editstate = DatabaseD.State.Edit;
                    lForm.Database = serverTV.SelectedNode.Text;
                    // The current settings must be loaded before the dialog is shown, so it opens
                    // with the existing values.
                    lForm.LoadInfo();
                    if (lForm.ShowDialog() == DialogResult.OK)
                        lForm.UpdateDatabase();
                }
            }
        }

        /// <summary>
        /// Opens an SQL window preset to the selected database and its parent server.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            if (serverTV.SelectedNode != null)
            {
                if (serverTV.SelectedNode.ImageIndex == 1)
                {
                    SQLF lForm = new SQLF();
                    lForm.MdiParent = this;
                    lForm.Text = "SQL";
                    lForm.Server = serverTV.SelectedNode.Parent.Text;
                    lForm.Database = serverTV.SelectedNode.Text;
                    lForm.Show();
                }
            }
        }

        /// <summary>
        /// Opens the Search window, from the Server Objects menu (F3) or toolbar button 8.
        /// </summary>
        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SearchF lForm = new SearchF();
            lForm.MdiParent = this;
            lForm.Text = "Search";
            lForm.Show();
        }

        /// <summary>
        /// Strips '&amp;' mnemonic markers from a menu caption, so "&amp;Servers" becomes
        /// "Servers".
        /// </summary>
        private string CleanTitle(string atitle)
        {
            return atitle.Replace("&", "");
        }

        /// <summary>
        /// Opens the Servers window the same way as serversToolStripMenuItem_Click. The designer
        /// wires it to the Administration menu (F4), the server context item "Manage", and the load
        /// path when no servers exist.
        /// </summary>
        private void serversToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            ServersF lForm = new ServersF();
            lForm.MdiParent = this;
            if (sender is ToolStripDropDownItem)
                lForm.Text = CleanTitle((sender as ToolStripDropDownItem).Text);
            if (sender is ToolStripButton)
                lForm.Text = CleanTitle((sender as ToolStripButton).Text);
            lForm.Show();
        }

        private void cascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
        }

        private void tileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
        }

        private void tileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
        }

        /// <summary>
        /// Activates the child form stored in the Tag of a window-list entry built by DoChildMenu.
        /// </summary>
        private void ShowChild_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripDropDownItem)
            {
                ((sender as ToolStripDropDownItem).Tag as Form).Activate();
            }
        }

        /// <summary>
        /// Rebuilds the open-window list at the end of the Windows menu. The first four entries
        /// (Cascade, Tile Vertical, Tile Horizontal and the separator) are kept and every later
        /// entry is removed.
        /// </summary>
        private void DoChildMenu()
        {
            while (windowsToolStripMenuItem.DropDownItems.Count > 4) windowsToolStripMenuItem.DropDownItems.Remove(windowsToolStripMenuItem.DropDownItems[4]);
            // Entries are numbered from 1 with a mnemonic. Children titled "SQL" and "Tables" give
            // "&1 SQL" and "&2 Tables".
            int index = 1;
            foreach (Form c in this.MdiChildren)
            {
                ToolStripMenuItem lNextItem = new ToolStripMenuItem("&" + index.ToString() + " " + c.Text);
                index++;
                lNextItem.Tag = c;
                lNextItem.Click += new EventHandler(ShowChild_Click);
                windowsToolStripMenuItem.DropDownItems.Add(lNextItem);

            }
        }

        /// <summary>
        /// The list is rebuilt whenever the menu bar activates, so it matches the current children
        /// before the Windows menu opens.
        /// </summary>
        private void menuStrip1_MenuActivate(object sender, EventArgs e)
        {
            DoChildMenu();
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void menuStrip1_Click(object sender, EventArgs e)
        {
            DoChildMenu();
        }

        /// <summary>
        /// Opens a Tables window with no server preset.
        /// </summary>
        private void tablesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TablesF lForm = new TablesF();
            lForm.MdiParent = this;
            lForm.Text = "Tables";
            lForm.Show();
        }

        /// <summary>
        /// Opens Tables preset to the selected server node.
        /// </summary>
        private void tablesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (serverTV.SelectedNode != null)
            {
                if (serverTV.SelectedNode.ImageIndex == 0)
                {
                    TablesF lForm = new TablesF();
                    lForm.MdiParent = this;
                    lForm.Server = serverTV.SelectedNode.Text;
                    lForm.Text = "Tables";
                    lForm.Show();
                }
            }
        }

        /// <summary>
        /// Opens Tables preset to the selected database and its parent server.
        /// </summary>
        private void tablesToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (serverTV.SelectedNode != null)
            {
                if (serverTV.SelectedNode.ImageIndex == 1)
                {
                    TablesF lForm = new TablesF();
                    lForm.MdiParent = this;
                    lForm.Server = serverTV.SelectedNode.Parent.Text;
                    lForm.Database = serverTV.SelectedNode.Text;
                    lForm.Text = "Tables";
                    lForm.Show();
                }
            }
        }

        /// <summary>
        /// Opens the extended servers window with the cleaned caption of the clicked item as its
        /// title.
        /// </summary>
        private void serversExtendedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExtServersF lForm = new ExtServersF();
            lForm.MdiParent = this;
            if (sender is ToolStripDropDownItem)
                lForm.Text = CleanTitle((sender as ToolStripDropDownItem).Text);
            if (sender is ToolStripButton)
                lForm.Text = CleanTitle((sender as ToolStripButton).Text);
            lForm.Show();
        }

        /// <summary>
        /// Hides the main form and shows the tray icon; clicking the icon or a show request brings
        /// it back.
        /// </summary>
        private void minimizeToTrayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            notifyIcon1.Visible = true;
            this.Hide();
        }

        private void MainForm_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Restores from the tray. Unlike ShowProgram, it does not undo a minimized state or bring
        /// the window to the front.
        /// </summary>
        private void notifyIcon1_Click(object sender, EventArgs e)
        {
            notifyIcon1.Visible = false;
            Show();

        }

        /// <summary>
        /// Shows the user settings dialog modally. Settings such as MinimizeOnClose and
        /// SaveSessionOnClose are read again when they are used, not cached here.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UserSettingsD lForm = new UserSettingsD();
            lForm.ShowDialog();
        }

        /// <summary>
        /// Exposes the forced-close flag that MainForm_FormClosing reads.
        /// </summary>
        public bool ForcedClose
        {
            get { return fForcedClose; }
            set { fForcedClose = value; }
        }

        /// <summary>
        /// Unless the close was forced, the MinimizeOnClose setting "Y" cancels the close and hides
        /// the form to the tray instead. If the setting is missing or not "Y", the form closes.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!fForcedClose)
            {
                List<UserSettingsU.UserSetting> lList = UserSettingsU.GetUserSettingsList();
                UserSettingsU.UserSetting lItem = UserSettingsU.GetUserSettingsKey(lList, "MinimizeOnClose");
                if (lItem != null)
                {
                    e.Cancel = (lItem.Value.ToUpper().Equals("Y"));
                    if (e.Cancel)
                        minimizeToTrayToolStripMenuItem_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// A right click selects the node under the pointer, so the context menu handlers act on
        /// the clicked node. Clicking an empty area selects null, which every handler checks for.
        /// </summary>
        private void serverTV_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                serverTV.SelectedNode = serverTV.GetNodeAt(e.X, e.Y);
            }
        }

        /// <summary>
        /// Rescans the plugin folder and instantiates every plugin type found. The previous plugin
        /// list is cleared first.
        /// </summary>
        private void FindPlugins()
        {
            RemovePlugins();
            string lWorkingPath = UserSettingsU.GetWorkingPath();
            string lPluginPath = lWorkingPath + "\\Plugins";
            //- Bestaat folder ?
            if (Directory.Exists(lPluginPath))
            {
                // - Lees directories
                foreach (string d in Directory.GetDirectories(lPluginPath))
                {
                    // Only subfolders whose path contains ".Plugin" are searched; RemovePlugin
                    // renames a folder to ".Deleted" to drop it from this scan.
                    if (d.IndexOf(".Plugin") > 0)
                    {
                        foreach (string f in Directory.GetFiles(d))
                        {
                            FileInfo fi = new FileInfo(f);
                            // The extension comparison is exact, so only files ending in
                            // lower-case ".dll" are loaded.
                            if (fi.Extension.Equals(".dll"))
                            {
                                try
                                {
                                    System.Reflection.Assembly asm = System.Reflection.Assembly.LoadFrom(fi.FullName);
                                    try
                                    {
                                        // Every public, non-abstract type that implements the
                                        // plugin interface, matched by full name ignoring case, is
                                        // instantiated. One DLL can therefore supply several
                                        // plugins.
                                        foreach (Type t in asm.GetTypes())
                                        {
                                            if (t.IsPublic)
                                                if (!t.IsAbstract)
                                                {
                                                    Type tInterface = t.GetInterface("SQLAdminPluginInterface.ISQLAdminPlugin", true);
                                                    if (tInterface != null)
                                                    {

                                                        ISQLAdminPlugin lPlugin = (ISQLAdminPlugin)
                                                            Activator.CreateInstance(asm.GetType(t.ToString()));
                                                        // Each plugin gets its own folder as working path.
                                                        lPlugin.WorkingPath = d;
                                                        List<ISQLAdminServer> lServers = new List<ISQLAdminServer>();
                                                        List<ServerItem> lList;
                                                        lList = Program.FullServerList.Servers;
                                                        if (lList != null)
                                                        foreach (ServerItem c in lList)
                                                        {
                                                            // The plugin receives new ServerItem objects built
                                                            // from name, username and password, not the
                                                            // program's own list entries.
                                                            lServers.Add(new ServerItem(c.Server, c.Username, c.Password));
                                                        }
                                                        lPlugin.ServerList = lServers;
                                                        // Host is set before Initialize, so Initialize can
                                                        // already call back into this form.
                                                        lPlugin.Host = this;
                                                        lPlugin.Initialize();
                                                        fPlugins.Add(lPlugin);
                                                    }
                                                }
                                        }
                                    }
                                    finally
                                    { }
                                }
                                catch (Exception eErr)
                                {
                                    // Any failure while loading or initializing shows its message,
                                    // and the rest of that DLL is skipped. Plugins from earlier
                                    // DLLs stay loaded.
                                    MessageBox.Show(eErr.Message);
                                }

                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Links a plugin to one of its menu items. It is stored in the Tag of each generated menu
        /// entry and handed to PluginForm as MenuChoice.
        /// </summary>
        public class MenuAction
        {
            public ISQLAdminPlugin Plugin;
            public ISQLAdminMenuItem MenuItem;

            public MenuAction(ISQLAdminPlugin aPlugin, ISQLAdminMenuItem aMenuItem)
            {
                Plugin = aPlugin;
                MenuItem = aMenuItem;
            }

        }

        /// <summary>
        /// Hides the Plugins and External menus and removes all their entries. The plugin and item
        /// references in each entry's MenuAction are cleared before the entry is dropped.
        /// </summary>
        private void RemoveMenuItems()
        {
            pluginsToolStripMenuItem.Visible = false;
            externalToolStripMenuItem.Visible = false;
            while (externalToolStripMenuItem.DropDownItems.Count > 0)
            {
                (externalToolStripMenuItem.DropDownItems[0].Tag as MenuAction).Plugin = null;
                (externalToolStripMenuItem.DropDownItems[0].Tag as MenuAction).MenuItem = null;
                externalToolStripMenuItem.DropDownItems[0].Tag = null;
                externalToolStripMenuItem.DropDownItems.Remove(externalToolStripMenuItem.DropDownItems[0]);
            }

            while (pluginsToolStripMenuItem.DropDownItems.Count > 0)
            {
                (pluginsToolStripMenuItem.DropDownItems[0].Tag as MenuAction).Plugin = null;
                (pluginsToolStripMenuItem.DropDownItems[0].Tag as MenuAction).MenuItem = null;
                pluginsToolStripMenuItem.DropDownItems[0].Tag = null;
                pluginsToolStripMenuItem.DropDownItems.Remove(pluginsToolStripMenuItem.DropDownItems[0]);
            }
        }

        /// <summary>
        /// Only empties the list; the loaded assemblies stay in the process.
        /// </summary>
        private void RemovePlugins()
        {
            fPlugins.Clear();
        }

        /// <summary>
        /// Creates one menu entry per plugin menu item. Form-integrated items go under Plugins and
        /// external items under External; items of any other interface type get no entry.
        /// </summary>
        private void AddMenuItems()
        {

            foreach (ISQLAdminPlugin c in fPlugins)
            {
                for (int i = 0; i < c.MenuItemCount; i++)
                {

                    ISQLAdminMenuItem lItem = c.MenuItem(i);
                    ToolStripMenuItem lNextItem = new ToolStripMenuItem(lItem.Caption);
                    lNextItem.Tag = new MenuAction(c, lItem);
                    lNextItem.Click += new EventHandler(vmnu_Click);
                    try
                    {
                        // A failing GetIcon leaves the entry without an image instead of stopping
                        // the build.
                        lNextItem.Image = lItem.GetIcon();
                    }
                    catch { }
                    if (lItem.InterfaceType == SQLAdminInterfaceType.itExternal)
                        externalToolStripMenuItem.DropDownItems.Add(lNextItem);
                    if (lItem.InterfaceType == SQLAdminInterfaceType.itFormIntegrated)
                        pluginsToolStripMenuItem.DropDownItems.Add(lNextItem);
                }
            }
            // Each top-level menu is shown only when it received at least one entry.
            externalToolStripMenuItem.Visible = externalToolStripMenuItem.DropDownItems.Count > 0;
            pluginsToolStripMenuItem.Visible = pluginsToolStripMenuItem.DropDownItems.Count > 0;
        }

        /// <summary>
        /// Runs the plugin function behind a generated menu entry. External items call
        /// ExecuteMenuFunction; form-integrated items host the plugin's UserControl in a new MDI
        /// child.
        /// </summary>
        private void vmnu_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripDropDownItem)
            {
                MenuAction lChoice = (sender as ToolStripDropDownItem).Tag as MenuAction;
                if (lChoice.MenuItem.InterfaceType == SQLAdminInterfaceType.itExternal)
                    lChoice.Plugin.ExecuteMenuFunction(lChoice.MenuItem.FunctionIndex);
                if (lChoice.MenuItem.InterfaceType == SQLAdminInterfaceType.itFormIntegrated)
                {
                    PluginForm lForm = new PluginForm();
                    lForm.MdiParent = this;
                    lForm.Text = lChoice.MenuItem.Caption;
                    lForm.MenuChoice = lChoice;
                    System.Windows.Forms.UserControl lControl = lChoice.Plugin.GetUserControl(lChoice.MenuItem.FunctionIndex);
                    // If the plugin returns no control, the empty PluginForm is still shown.
                    if (lControl != null)
                    {
                        lForm.Controls.Add(lControl);
                        lControl.Dock = DockStyle.Fill;
                    }
                    lForm.Show();
                }
            }
        }

        private void refreshPluginsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RefreshPlugins();
        }

        /// <summary>
        /// Menu entries are removed before the rescan because they hold references to the old
        /// plugin instances. Entries are rebuilt only after FindPlugins has filled the new list.
        /// </summary>
        public void RefreshPlugins()
        {
            try
            {
                RemoveMenuItems();
                FindPlugins();
                AddMenuItems();
            }
            finally
            {
            }
        }

        /// <summary>
        /// Unloads all plugins and renames the given plugin folder by replacing ".Plugin" with
        /// ".Deleted". The rescan that follows then skips it.
        /// </summary>
        public void RemovePlugin(string aPlugin)
        {
            RemoveMenuItems();
            RemovePlugins();
            // Replace changes every ".Plugin" occurrence in the full path, not just the folder
            // name.
            Directory.Move(aPlugin, aPlugin.Replace(".Plugin", ".Deleted"));
            RefreshPlugins();
        }

        /// <summary>
        /// Opens the plugin manager as an MDI child and hands it this form as owner.
        /// </summary>
        private void maganePluginsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PluginF lForm = new PluginF();
            lForm.owner = this;
            lForm.MdiParent = this;
            if (sender is ToolStripDropDownItem)
                lForm.Text = CleanTitle((sender as ToolStripDropDownItem).Text);
            lForm.Show();
        }

        /// <summary>
        /// Raises mtUpdateDatabaseList on the shared notify server. Used by the tree's Refresh item
        /// (F5) and toolbar button 6; other code handles the message.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // - Send notify
            Program.NotiFyServer.Notify(MessageType.mtUpdateDatabaseList, null);

        }

        private void DBPM_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Calls a public instance method by name on the given object; if no such public method
        /// exists, nothing happens. Session saving and loading use it, so children need not share
        /// an interface.
        /// </summary>
        private void InvokeMethod(object instance, string methodName, object[] aparams)
        {
            System.Reflection.MethodInfo m = instance.GetType().GetMethod(methodName);
            if (m != null)
            {
                m.Invoke(instance, aparams);
            }
        }

        /// <summary>
        /// Recreates the children listed in the saved session string. Each child is shown first and
        /// then asked to restore its own state through a public LoadSession method.
        /// </summary>
        private void LoadSession()
        {
            string lSessionValue = SessionSaverU.GetSessionSaverValue("Mainf.SessionSave");
            string[] lForms = lSessionValue.Split('\r');
            int wIndex = 0;
            foreach (string c in lForms)
            {
                // Each entry splits into type name and title. An empty entry, as in an empty
                // session value, is skipped and does not use up an index.
                string[] lOption = c.Split('|');
                if (lOption[0].Length > 0)
                {
                    // Type.GetType with a name that has no assembly qualifier only searches the
                    // calling assembly and mscorlib. Types from elsewhere resolve to null and are
                    // skipped.
                    Type lType = Type.GetType(lOption[0]);
                    if (lType != null)
                    {
                        object lInstance = Activator.CreateInstance(lType);
                        if (lInstance != null)
                        {
                            Form lForm = lInstance as Form;
                            lForm.MdiParent = this;
                            if (lOption.Length >= 2)
                                lForm.Text = lOption[1];
                            lForm.Show();
                            // LoadSession is called after Show, with the same position index
                            // SaveSession used.
                            InvokeMethod(lForm, "LoadSession", new object[] { wIndex });
                        }
                    }
                    // The index advances even when the type cannot be created, keeping later
                    // entries aligned with the indexes used when saving.
                    wIndex++;
                }
            }
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            SetStatuspanel();
        }

        /// <summary>
        /// Completion callback for backup and restore queries. It only records the outcome in
        /// fields, and Worktimer_Tick does the UI work.
        /// </summary>
        private void qt_OnDone(int result, SqlDataReader SQLReader, SQLHelper.QueryThread aQueryThread, string aSQL)
        {
            fQueryIsDone = true;
            fQueryError = aQueryThread.Error;
        }

        /// <summary>
        /// Polls for completion of a backup or restore every 200 ms, as set in the designer. The
        /// timer stops itself and is re-enabled only while work is still running.
        /// </summary>
        private void Worktimer_Tick(object sender, EventArgs e)
        {
            Worktimer.Enabled = false;
            if (!fQueryIsDone)
            {
                int lprg;
                if (fworkstate == WorkState.wsRestore)
                {
                    // The bar moves 10 per tick and wraps. With Maximum 100 it reaches 100 after
                    // 10 ticks, then 110 exceeds the maximum and it restarts at 0, a cycle of
                    // about 2.2 seconds.
                    lprg = Workprg.Value + 10;
                    if (lprg > Workprg.Maximum)
                        lprg = 0;
                    Workprg.Value = lprg;
                    Worktimer.Enabled = true;
                }
                if (fworkstate == WorkState.wsBackup)
                {
                    lprg = Workprg.Value + 10;
                    if (lprg > Workprg.Maximum)
                        lprg = 0;

                    Workprg.Value = lprg;
                    Worktimer.Enabled = true;
                }


            }
            else
            {
                // When done, the status shows the query error or is cleared. The progress bar,
                // error and done flag are reset, and the tree is redrawn to show the new database
                // state.
                if (fQueryError != null)
                    Infolabel.Text = fQueryError.Message;
                else
                    Infolabel.Text = "";
                fQueryError = null;
                Workprg.Value = 0;
                fQueryIsDone = false;
                ShowServers();
            }
        }

        /// <summary>
        /// Opens the database copy window titled after the clicked item.
        /// </summary>
        private void databaseCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DatabaseCopyF lForm = new DatabaseCopyF();
            lForm.MdiParent = this;
            if (sender is ToolStripDropDownItem)
                lForm.Text = CleanTitle((sender as ToolStripDropDownItem).Text);
            if (sender is ToolStripButton)
                lForm.Text = CleanTitle((sender as ToolStripButton).Text);
            lForm.Show();
        }

        private void blockingInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void ServerPM_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Saves the current children as the session without closing anything.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveSession();
        }

        /// <summary>
        /// Every open child is marked "FORCED" and closed before the saved session is recreated, so
        /// loading replaces the open windows.
        /// </summary>
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form c in this.MdiChildren)
            {
                c.Tag = "FORCED";
                c.Close();
            }
            LoadSession();
        }

        /// <summary>
        /// While the splash form is still open, activation starts Starttimer (3000 ms in the
        /// designer) and shows "Welcome" on it.
        /// </summary>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            if (Program.fSplashForm != null)
            {
                Starttimer.Enabled = true;
                Program.fSplashForm.ShowStatus("Welcome");
            }
        }

        private void Starttimer_Tick(object sender, EventArgs e)
        {
            Starttimer.Enabled = true;
            // After the splash is closed and set to null, status messages go to the main status
            // bar instead.
            if (Program.fSplashForm != null)
            {
                Program.fSplashForm.Close();
                Program.fSplashForm = null;
            }

        }

        private void administrationToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Delegates the update check to Program.NewVersion.
        /// </summary>
        private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Program.NewVersion();

        }

        /// <summary>
        /// Reloads the database list of the selected server from its ServerItem in Tag. It then
        /// raises mtServer, the message mainObserver_Update answers by redrawing the tree.
        /// </summary>
        private void refreshToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (serverTV.SelectedNode != null)
            {
                if (serverTV.SelectedNode.ImageIndex == 0)
                {
                    ServerItem lServer = serverTV.SelectedNode.Tag as ServerItem;
                    lServer.LoadDatabases(true);
                    Program.NotiFyServer.Notify(MessageType.mtServer, null);
                }
            }
        }

        /// <summary>
        /// Opens the programmability window without a server or database preset.
        /// </summary>
        private void programmabilityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProgramabilityF lForm = new ProgramabilityF();
            lForm.MdiParent = this;
            lForm.Text = "Programmability";
            lForm.Show();
                
        }

        /// <summary>
        /// Opens programmability for the selected database (image 1), with the server taken from
        /// its parent node.
        /// </summary>
        private void programmabilityToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (serverTV.SelectedNode != null)
            {
                if (serverTV.SelectedNode.ImageIndex == 1)
                {
                    ProgramabilityF lForm = new ProgramabilityF();
                    lForm.MdiParent = this;
                    lForm.Server = serverTV.SelectedNode.Parent.Text;
                    lForm.Database = serverTV.SelectedNode.Text;
                    lForm.Text = "Programmability";
                    lForm.Show();
                }
            }
        }
    }
}
