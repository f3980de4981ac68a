/*
 * Lets the user pick a source server and database plus a target server and copy name, then copies
 * the database by backup and restore. On load both server combos get the same server names;
 * picking a server fills its paired database combo through FillDatabases. Copybtn_Click checks the
 * choices, asks before overwriting a same-named database, then runs CopyDatabase and signals that
 * database lists changed. Progress lines and any exception message go to Infotb through Log.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using SQLHelper;

namespace SQLAdministration
{
    // Database copy: backup on the source, restore on the target server under a new name.
    public partial class DatabaseCopyF : Form
    {
        public DatabaseCopyF()
        {
            InitializeComponent();
        }

        private void DatabaseCopyF_Load(object sender, EventArgs e)
        {
            ServerCB.Items.Clear();
            ToServerCB.Items.Clear();
            List<ServerItem> sl = Program.FullServerList.Servers;
            // A null server list leaves both server combos empty.
            if (sl != null)
            {
                foreach (ServerItem srv in sl)
                {
                    ServerCB.Items.Add(srv.Server);
                    ToServerCB.Items.Add(srv.Server);
                }
            }
        }

        private void ServerCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillDatabases(ServerCB, DBCB);
        }

        private void ToServerCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillDatabases(ToServerCB, ToDBCB);
        }

        private void FillDatabases(ToolStripComboBox aServerCB, ToolStripComboBox aDBCB)
        {
            aDBCB.Items.Clear();
            // The server is looked up by the text shown in the combo; a null database list leaves
            // the database combo empty.
            ServerItem lServer = FileUtils.FindServer(Program.FullServerList.Servers, aServerCB.Text);
            string[] lDatabases = DatabaseHelper.Databases(lServer.Server, lServer.Username, lServer.Password);
            if (lDatabases != null)
                aDBCB.Items.AddRange(lDatabases);
        }

        private void Log(string aText)
        {
            Infotb.AppendText(aText + "\r\n");
            // Refresh repaints at once, so each log line shows while the following backup, copy
            // and restore calls keep the form busy.
            Infotb.Refresh();
        }

        private void Copybtn_Click(object sender, EventArgs e)
        {
            ServerItem lFrom = FileUtils.FindServer(Program.FullServerList.Servers, ServerCB.Text);
            ServerItem lTo = FileUtils.FindServer(Program.FullServerList.Servers, ToServerCB.Text);
            string lName = ToDBCB.Text.Trim();
            // Both servers must resolve and a source database must be chosen; the copy name is
            // trimmed, so a name of only spaces counts as empty.
            if (lFrom == null || lTo == null || DBCB.Text.Length == 0)
            {
                MessageBox.Show("Please select the database and the server to copy to");
                return;
            }
            if (lName.Length == 0)
            {
                MessageBox.Show("Please enter the name of the copy");
                return;
            }
            string[] lDatabases = DatabaseHelper.Databases(lTo.Server, lTo.Username, lTo.Password);
            // Names match ignoring case, e.g. "Sales" and "SALES", which raises the overwrite
            // question; a null list skips the check.
            if (lDatabases != null && Array.Exists(lDatabases, delegate(string d) { return d.ToUpper().Equals(lName.ToUpper()); }))
            {
                if (MessageBox.Show("The database " + lName + " exists on " + lTo.Server + ". Overwrite it?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
            }
            this.MdiParent.Cursor = Cursors.WaitCursor;
            try
            {
                CopyDatabase(lFrom, DBCB.Text, lTo, lName);
                // The notification is sent only after CopyDatabase returns; an exception skips it
                // and is only logged.
                Program.NotiFyServer.Notify(MessageType.mtUpdateDatabaseList, null);
            }
            catch (Exception ex)
            {
                Log(ex.Message);
            }
            finally
            {
                this.MdiParent.Cursor = Cursors.Default;
            }
        }

        // - The folder of a database's data file on its server
        private static string DataFolder(ServerItem aServer, string aDatabase)
        {
            Databasestructure lDatabase = new Databasestructure();
            lDatabase.Server = aServer;
            lDatabase.Name = aDatabase;
            lDatabase.GetDatabase();
            // Keeps the path before the last backslash, e.g. "D:\Data\Sales.mdf" gives "D:\Data".
            return lDatabase.Datafilename.Substring(0, lDatabase.Datafilename.LastIndexOf('\\'));
        }

        // - Backup beside the source database, copied to the target's disk when the target can't read it there,
        //   restored as aNewName with its files beside the target's master database; the backup files are removed
        internal void CopyDatabase(ServerItem aFrom, string aDatabase, ServerItem aTo, string aNewName)
        {
            // The backup file takes the new name, e.g. folder "D:\Data" and name "Copy1" give
            // "D:\Data\Copy1.bak".
            string lBackup = DataFolder(aFrom, aDatabase) + "\\" + aNewName + ".bak";
            string lFolder = DataFolder(aTo, "master");
            string lRestore = lBackup;
            try
            {
                Log("Backup of " + aDatabase + " on " + aFrom.Server + " to " + lBackup);
                DatabaseHelper.DatabaseBackup(lBackup, aDatabase, aFrom.Server, aFrom.Username, aFrom.Password);
                // When the target server can already see the file at this path, the restore reads
                // it there and no copy is made.
                if (!DatabaseHelper.FileExists(lBackup, aTo.Server, aTo.Username, aTo.Password))
                {
                    lRestore = lFolder + "\\" + aNewName + ".bak";
                    // Builds an admin-share path from the target's machine name (text before any
                    // instance backslash), e.g. "SRV2\INST" and "E:\SQL\Copy1.bak" give
                    // "\\SRV2\E$\SQL\Copy1.bak"; the copy runs through the source server.
                    string lTarget = "\\\\" + DatabaseHelper.ServerName(aTo.Server, aTo.Username, aTo.Password).Split('\\')[0]
                        + "\\" + lRestore.Replace(':', '$');
                    Log("Copy to " + lTarget);
                    if (!DatabaseHelper.CopyFile(lBackup, lTarget, aFrom.Server, aFrom.Username, aFrom.Password))
                        throw new Exception("Copy to " + lTarget + " failed");
                }
                Log("Restore of " + aNewName + " on " + aTo.Server + " to " + lFolder);
                SqlConnection.ClearAllPools(); // a database restored over may hold none of our connections
                // Logical file names read from the backup let both files be placed beside master
                // under the new name, e.g. "E:\SQL\Copy1.mdf".
                DatabaseHelper.DatabaseRestore(lRestore, aNewName, lFolder + "\\" + aNewName + ".mdf", lFolder + "\\" + aNewName + "_log.ldf",
                    DatabaseHelper.FileGetBackupDataName(lRestore, aTo.Server, aTo.Username, aTo.Password),
                    DatabaseHelper.FileGetBackupLogName(lRestore, aTo.Server, aTo.Username, aTo.Password),
                    aTo.Server, aTo.Username, aTo.Password);
                Log(aDatabase + " copied to " + aNewName + " on " + aTo.Server);
            }
            finally
            {
                // Runs even after a failure; the second delete happens only when a copy was made
                // on the target.
                DatabaseHelper.DeleteFile(lBackup, aFrom.Server, aFrom.Username, aFrom.Password);
                if (lRestore != lBackup)
                    DatabaseHelper.DeleteFile(lRestore, aTo.Server, aTo.Username, aTo.Password);
            }
        }
    }
}
