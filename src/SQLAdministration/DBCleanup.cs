/*
 * Each maintenance button wraps one DatabaseHelper call in an anonymous DatabaseAction and hands
 * it to DoAction. DoAction walks the selected rows, finds each row's server by name in the
 * program's full server list, and appends a result row (server, database, action, result) to
 * ResultLV. ProgSettings.LastError is cleared before each call; if it is set afterwards, it
 * replaces the result text. After a user SQL is edited, the combo box is refilled from
 * ProgSettings and the edited slot stays selected.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SQLHelper;

namespace SQLAdministration
{
    // Database maintenance: shrink, truncate log, remove log file, reindex and the user SQLs on the selected databases.
    public partial class DBCleanup : Form
    {
        /// <summary>
        /// Combo position i maps to slot i+1, so position 0 is SQL1.
        /// </summary>
        const int cUserSQLCount = 2; // SQL1..SQL2 of the user SQL file
        private string _server = "";

        /// <summary>
        /// Runs one action on one database of a server and returns the text shown in the result
        /// column.
        /// </summary>
        private delegate string DatabaseAction(ServerItem aServer, string aDatabase);

        public DBCleanup()
        {
            InitializeComponent();
        }

        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }

        private void DBCleanup_Load(object sender, EventArgs e)
        {
            FillUserSQL(0);
            // An empty Server leaves the database list's server unassigned.
            if (_server.Length > 0)
                dbListCTL1.server = _server;
        }

        private void FillUserSQL(int aIndex)
        {
            UserSQLCB.Items.Clear();
            for (int i = 1; i <= cUserSQLCount; i++)
                UserSQLCB.Items.Add(ProgSettings.GetDatabaseSQLFunctionName(i));
            // aIndex must lie in 0..cUserSQLCount-1. A larger value makes SelectedIndex throw.
            UserSQLCB.SelectedIndex = aIndex;
        }

        // - Runs aDo on each selected database, lists its result and reloads the list
        private void DoAction(string aAction, DatabaseAction aDo)
        {
            ListView lLV = dbListCTL1.DatabaselistView();
            if (lLV.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select database");
                return;
            }
            // The wait cursor is set on the MDI parent, so the form must be open as an MDI child.
            // The finally block restores the cursor even if an action throws.
            this.MdiParent.Cursor = Cursors.WaitCursor;
            try
            {
                foreach (ListViewItem lvi in lLV.SelectedItems)
                {
                    // With ShowAll the list has a server column first and the database moves to
                    // column 1. Otherwise every row belongs to the list's single server.
                    string lServer = dbListCTL1.ShowAll ? lvi.SubItems[0].Text : dbListCTL1.server;
                    string lDatabase = lvi.SubItems[dbListCTL1.ShowAll ? 1 : 0].Text;
                    ProgSettings.LastError = "";
                    // The row's server name must exist in Program.FullServerList, because each
                    // action reads Server, Username and Password from the ServerItem found here.
                    string lResult = aDo(FileUtils.FindServer(Program.FullServerList.Servers, lServer), lDatabase);
                    // A non-empty LastError overrides the action's own text; e.g. "Log (MB): 0" is
                    // replaced by the error message.
                    if (ProgSettings.LastError.Length > 0)
                        lResult = ProgSettings.LastError;
                    ListViewItem lItem = ResultLV.Items.Add(lServer);
                    lItem.SubItems.Add(lDatabase);
                    lItem.SubItems.Add(aAction);
                    lItem.SubItems.Add(lResult);
                }
                // Reassigning the current server is the list reload step, done once after all
                // selected databases are processed.
                dbListCTL1.server = dbListCTL1.server;
            }
            finally
            {
                this.MdiParent.Cursor = Cursors.Default;
            }
        }

        private void Shrinkbtn_Click(object sender, EventArgs e)
        {
            DoAction(Shrinkbtn.Text, delegate(ServerItem s, string d)
            {
                return "Log (MB): " + DatabaseHelper.ShrinkDatabase(s.Server, s.Username, s.Password, d);
            });
        }

        private void Truncatebtn_Click(object sender, EventArgs e)
        {
            DoAction(Truncatebtn.Text, delegate(ServerItem s, string d)
            {
                return "Log (MB): " + DatabaseHelper.TruncateLog(s.Server, s.Username, s.Password, d);
            });
        }

        private void RemoveLogbtn_Click(object sender, EventArgs e)
        {
            DoAction(RemoveLogbtn.Text, delegate(ServerItem s, string d)
            {
                SqlConnection.ClearAllPools(); // the database is detached: no connection of ours may stay in it
                return "Log (MB): " + DatabaseHelper.RemoveLogFile(s.Server, s.Username, s.Password, d);
            });
        }

        private void ReIndexbtn_Click(object sender, EventArgs e)
        {
            DoAction(ReIndexbtn.Text, delegate(ServerItem s, string d)
            {
                string[] lTables = DatabaseHelper.GetTables(s.Server, s.Username, s.Password, d);
                // A null table list counts as no tables, so the result reads "Tables: 0".
                if (lTables == null)
                    lTables = new string[0];
                foreach (string lTable in lTables)
                    DatabaseHelper.GetReIndexTable(s.Server, s.Username, s.Password, d, lTable);
                return "Tables: " + lTables.Length;
            });
        }

        private void RunSQLbtn_Click(object sender, EventArgs e)
        {
            // Converts the combo position to a slot number; e.g. position 1 runs SQL2. lNr is
            // captured before DoAction, so every selected database runs the same slot.
            int lNr = UserSQLCB.SelectedIndex + 1;
            DoAction(UserSQLCB.Text, delegate(ServerItem s, string d)
            {
                return "Rows: " + DatabaseHelper.GetDatabaseSQL(s.Server, s.Username, s.Password, d, lNr);
            });
        }

        private void EditSQLbtn_Click(object sender, EventArgs e)
        {
            int lNr = UserSQLCB.SelectedIndex + 1;
            object lName = ProgSettings.GetDatabaseSQLFunctionName(lNr);
            object lSQL = ProgSettings.GetDatabaseSQL(lNr);
            // The SQL prompt appears only after the name prompt is confirmed, and its caption uses
            // the new name. Cancelling either prompt leaves the stored SQL unchanged.
            if (InputQuery.Execute(EditSQLbtn.Text + " " + UserSQLCB.Text, "Name", InputQuery.FieldDataType.dtString, ref lName)
                && InputQuery.Execute(EditSQLbtn.Text + " " + lName, "SQL", InputQuery.FieldDataType.dtString, ref lSQL))
            {
                ProgSettings.SaveUserSQL(lNr, lName.ToString(), lSQL.ToString());
                // Refilling rebuilds the names so the new one shows, then reselects the edited
                // slot.
                FillUserSQL(lNr - 1);
            }
        }
    }
}
