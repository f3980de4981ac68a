/*
 * Drives a database list control, DBList, for one server, or for all servers when its ShowAll is
 * on. Each button turns into a dialog plus a DatabaseHelper call for the selected row.
 * SelectedServer and SelectedDatabase read the chosen row; under ShowAll, column 0 is the server
 * and column 1 the database. After any change, RefreshList broadcasts mtUpdateDatabaseList and
 * reloads DBList at the affected database. A restore that follows database creation runs
 * asynchronously: the target server is kept in fRestoreServer, the work finishes in
 * Restore_OnDone, and fMsg feeds the status bar.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SQLAdministration
{
    // Database administration of a server: new, attach, properties, detach, drop and the owner information.
    public partial class DatabaseFrm : Form
    {
        /// <summary>
        /// Server name set by the opener or restored from a session. It is looked up in the full
        /// server list only when the form loads or a session is loaded.
        /// </summary>
        private string fServer = "";
        /// <summary>
        /// Set just before an asynchronous restore starts and read back by Restore_OnDone. The
        /// callback itself carries only the database name.
        /// </summary>
        private ServerItem fRestoreServer = null;
        /// <summary>
        /// One status object is reused for both the "Restoring..." message and its reset.
        /// </summary>
        private StatusMessage fMsg = new StatusMessage();

        public DatabaseFrm()
        {
            InitializeComponent();
            // Selecting a row loads that database's owner information into the owner fields.
            DBList.DatabaselistView().SelectedIndexChanged += new EventHandler(DBLV_SelectedIndexChanged);
        }

        public string Server
        {
            set { fServer = value; }
        }

        //Session support
        public void SaveSession(int aIndex)
        {
            // Stores the server the list currently shows, not fServer, so a server changed inside
            // the list is what the session restores. Example: index 2 gives the key
            // "Database.2.Server".
            SessionSaverU.SetSessionSaverKey("Database." + aIndex.ToString() + ".Server", DBList.server);
        }

        public void LoadSession(int aIndex)
        {
            // If the saved server is not found, ShowServer leaves the list unchanged, because it
            // does nothing when the lookup returns null.
            fServer = SessionSaverU.GetSessionSaverValue("Database." + aIndex.ToString() + ".Server");
            ShowServer();
        }

        private void DatabaseFrm_Load(object sender, EventArgs e)
        {
            ShowServer();
        }

        private void ShowServer()
        {
            ServerItem lInstance = FileUtils.FindServer(Program.FullServerList.Servers, fServer);
            if (lInstance != null)
            {
                // The full-info display follows the server's FullAccess flag.
                DBList.ShowFullInfo = lInstance.FullAccess;
                DBList.server = lInstance.Server;
            }
        }

        // - The server of the list (of the selected row when all servers are shown)
        private ServerItem SelectedServer()
        {
            string lServer = DBList.server;
            ListView lLV = DBList.DatabaselistView();
            // Without ShowAll, or with no row selected, the list's own server is used. Example: in
            // the all-servers view with row "SRV1 | Sales" selected, SRV1 is looked up.
            if (DBList.ShowAll && lLV.SelectedItems.Count > 0)
                lServer = lLV.SelectedItems[0].SubItems[0].Text;
            return FileUtils.FindServer(Program.FullServerList.Servers, lServer);
        }

        private string SelectedDatabase()
        {
            ListView lLV = DBList.DatabaselistView();
            // An empty string means no selection. The properties, detach, drop and owner actions
            // check Length > 0 before doing anything.
            if (lLV.SelectedItems.Count == 0)
                return "";
            return lLV.SelectedItems[0].SubItems[DBList.ShowAll ? 1 : 0].Text;
        }

        // - Reloads the servers (list and tree) and shows the database
        private void RefreshList(ServerItem aInstance, string aDatabase)
        {
            // The broadcast goes first so the server lists and tree reload. Then the list is
            // pointed at the server and at the database to select; after detach and drop that
            // database name is empty.
            Program.NotiFyServer.Notify(MessageType.mtUpdateDatabaseList, null);
            DBList.server = aInstance.Server;
            DBList.Database = aDatabase;
        }

        private void ShowMessage(string aMessage)
        {
            // Each error is shown on its own in the message list dialog, with the kind "Error".
            MessageInfoClass lInfo = new MessageInfoClass();
            lInfo.AddMessage("Error", aMessage);
            MessageInfoF lForm = new MessageInfoF();
            lForm.infoMessages = lInfo;
            lForm.ShowDialog();
        }

        private DatabaseD MakeDatabaseD(ServerItem aInstance, string aTitle, DatabaseD.State aState)
        {
            DatabaseD lForm = new DatabaseD();
            // Title example: "New database ( SRV1 )".
            lForm.Text = aTitle + " ( " + aInstance.Server + " )";
            lForm.Server = aInstance.Server;
            lForm.Username = aInstance.Username;
            lForm.Password = aInstance.Password;
            lForm.Editstate = aState;
            return lForm;
        }

        private void Newbtn_Click(object sender, EventArgs e)
        {
            ServerItem lInstance = SelectedServer();
            if (lInstance != null)
            {
                DatabaseD lForm = MakeDatabaseD(lInstance, "New database", DatabaseD.State.Create);
                if (lForm.ShowDialog() == DialogResult.OK)
                {
                    // The database is created first; the restore is then given the same
                    // Databasename.
                    lForm.CreateDatabase();
                    if (lForm.RestoreFile.Length > 0)
                    {
                        // Remembered for Restore_OnDone, which needs the server to refresh the
                        // list.
                        fRestoreServer = lInstance;
                        DatabaseRestore lRestore = new DatabaseRestore(lInstance, lForm.RestoreFile, lForm.Databasename,
                            new SQLHelper.QueryThread.OnDoneEvent(Restore_OnDone), null);
                        // When Execute returns true, the method returns at once and leaves the
                        // refresh to Restore_OnDone. Otherwise any Error text is shown and the
                        // list is refreshed below.
                        if (lRestore.Execute())
                        {
                            // - The list is refreshed when the restore is done
                            fMsg.Info = "Restoring...";
                            fMsg.Waitcursor = true;
                            Program.NotiFyServer.Notify(MessageType.mtStatusMessage, fMsg);
                            return;
                        }
                        if (lRestore.Error.Length > 0)
                            ShowMessage(lRestore.Error);
                    }
                    // Reached when there is no restore file or when the restore did not start.
                    RefreshList(lInstance, lForm.Databasename);
                }
            }
        }

        private void Restore_OnDone(int result, SqlDataReader SQLReader, SQLHelper.QueryThread aQueryThread, string aSQL)
        {
            // Clears the status text and the wait cursor set when the restore began, whether or
            // not it failed.
            fMsg.Info = "";
            fMsg.Waitcursor = false;
            Program.NotiFyServer.Notify(MessageType.mtStatusMessage, fMsg);
            if (aQueryThread.Error != null)
                ShowMessage(aQueryThread.Error.Message);
            // Combines the remembered server with the database name carried by the query thread.
            RefreshList(fRestoreServer, aQueryThread.Database);
        }

        private void Attachbtn_Click(object sender, EventArgs e)
        {
            ServerItem lInstance = SelectedServer();
            if (lInstance != null)
            {
                SQLPathD lPath = new SQLPathD();
                lPath.Text = "Select primary databasefile...";
                lPath.Server = lInstance.Server;
                lPath.Username = lInstance.Username;
                lPath.Password = lInstance.Password;
                lPath.ShowFiles = true;
                lPath.Showfilepanel = true;
                lPath.Initialize();
                if (lPath.ShowDialog() == DialogResult.OK)
                {
                    // A name without a backslash is not a path, so the dialog's FullFilename is
                    // used instead; a name that already contains a backslash is used as it is.
                    string lFile = lPath.Filename.IndexOf('\\') < 0 ? lPath.FullFilename : lPath.Filename;
                    // The file is checked against the server before the attach dialog opens, so a
                    // file that is not a primary database file is rejected with a message.
                    if (!SQLHelper.DatabaseHelper.FileIsMDF(lFile, lInstance.Server, lInstance.Username, lInstance.Password))
                        ShowMessage(lFile + " is not a primary databasefile");
                    else
                    {
                        DatabaseD lForm = MakeDatabaseD(lInstance, "Attach database", DatabaseD.State.Attach);
                        lForm.AttachFile = lFile;
                        lForm.LoadInfo();
                        if (lForm.ShowDialog() == DialogResult.OK)
                        {
                            lForm.AttachDatabase();
                            RefreshList(lInstance, lForm.Databasename);
                        }
                    }
                }
            }
        }

        private void Propertiesbtn_Click(object sender, EventArgs e)
        {
            ServerItem lInstance = SelectedServer();
            string lDatabase = SelectedDatabase();
            if (lInstance != null && lDatabase.Length > 0)
            {
                DatabaseD lForm = MakeDatabaseD(lInstance, "Properties", DatabaseD.State.Edit);
                lForm.Database = lDatabase;
                lForm.LoadInfo();
                if (lForm.ShowDialog() == DialogResult.OK)
                {
                    lForm.UpdateDatabase();
                    RefreshList(lInstance, lDatabase);
                }
            }
        }

        private void Detachbtn_Click(object sender, EventArgs e)
        {
            ServerItem lInstance = SelectedServer();
            string lDatabase = SelectedDatabase();
            if (lInstance != null && lDatabase.Length > 0)
            {
                if (MessageBox.Show(this, "Detach database " + lDatabase + " ?", "Detach...", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    SqlConnection.ClearAllPools(); // - the list's pooled connections would hold the database
                    // A failed detach is reported, but the list is still refreshed afterwards.
                    try
                    {
                        SQLHelper.DatabaseHelper.DetachDatabase(lInstance.Server, lInstance.Username, lInstance.Password, lDatabase);
                    }
                    catch (Exception eErr)
                    {
                        ShowMessage(eErr.Message);
                    }
                    RefreshList(lInstance, "");
                }
            }
        }

        private void Dropbtn_Click(object sender, EventArgs e)
        {
            ServerItem lInstance = SelectedServer();
            string lDatabase = SelectedDatabase();
            if (lInstance != null && lDatabase.Length > 0)
            {
                if (MessageBox.Show(this, "Drop database " + lDatabase + " and delete its files ?", "Drop...", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    SqlConnection.ClearAllPools(); // - the list's pooled connections would hold the database
                    try
                    {
                        SQLHelper.DatabaseHelper.DropDatabase(lInstance.Server, lInstance.Username, lInstance.Password, lDatabase);
                    }
                    catch (Exception eErr)
                    {
                        ShowMessage(eErr.Message);
                    }
                    RefreshList(lInstance, "");
                }
            }
        }

        #region Owner information

        private void DBLV_SelectedIndexChanged(object sender, EventArgs e)
        {
            ServerItem lInstance = SelectedServer();
            string lDatabase = SelectedDatabase();
            if (lInstance != null && lDatabase.Length > 0)
            {
                // Reads the owner, description, created date and follow-up date. With no database
                // selected nothing runs, so the fields keep their previous values.
                SQLHelper.DatabaseHelper.OwnerDesc lDesc = SQLHelper.DatabaseHelper.GetOwnerDesc(lInstance.Server, lInstance.Username, lInstance.Password, lDatabase);
                Ownertb.Text = lDesc.EjetAf;
                Infotb.Text = lDesc.Desc;
                Createddtp.Value = lDesc.Oprettet;
                Followupdtp.Value = lDesc.Opfolges;
            }
        }

        private void SaveOwner(bool aCreate)
        {
            ServerItem lInstance = SelectedServer();
            string lDatabase = SelectedDatabase();
            if (lInstance != null && lDatabase.Length > 0)
            {
                // Create only adds the owner record first. After that, both paths write the same
                // field values.
                if (aCreate)
                    SQLHelper.DatabaseHelper.CreateOwnerDesc(lInstance.Server, lInstance.Username, lInstance.Password, lDatabase);
                SQLHelper.DatabaseHelper.OwnerDesc lDesc = new SQLHelper.DatabaseHelper.OwnerDesc();
                lDesc.EjetAf = Ownertb.Text;
                lDesc.Desc = Infotb.Text;
                lDesc.Oprettet = Createddtp.Value;
                lDesc.Opfolges = Followupdtp.Value;
                SQLHelper.DatabaseHelper.UpdateOwnerDesc(lInstance.Server, lInstance.Username, lInstance.Password, lDatabase, lDesc);
                RefreshList(lInstance, lDatabase);
            }
        }

        private void Createownerbtn_Click(object sender, EventArgs e)
        {
            SaveOwner(true);
        }

        private void Saveownerbtn_Click(object sender, EventArgs e)
        {
            SaveOwner(false);
        }

        private void Dropownerbtn_Click(object sender, EventArgs e)
        {
            ServerItem lInstance = SelectedServer();
            string lDatabase = SelectedDatabase();
            if (lInstance != null && lDatabase.Length > 0)
            {
                // Refreshes at the same database so it stays selected.
                SQLHelper.DatabaseHelper.DropOwnerDesc(lInstance.Server, lInstance.Username, lInstance.Password, lDatabase);
                RefreshList(lInstance, lDatabase);
            }
        }

        #endregion
    }
}
