/*
 * A user control that lists the databases of one configured server in a sortable detail list, or
 * of every configured server when the Show all menu item is checked. Server entries come from
 * Program.FullServerList. RefreshList first adjusts the headers with CreateColumns, then fills
 * rows through DoRefreshList, which reads each ServerItem's Databases and adds owner, size, file
 * and user-count cells when _showFullInfo is set. The server drop-down, the Connect button, F5 and
 * toggling Show all all lead back to RefreshList. A shared ListViewColumnSorter is reset to column
 * 0 ascending on each refresh, and column-header clicks toggle it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using SortOrder = System.Windows.Forms.SortOrder;

namespace SQLAdministration
{
    public partial class DBListCTL : UserControl
    {
        /// <summary>
        /// When false, rows carry only the database name, plus the server name in show-all mode.
        /// DoRefreshList1 overwrites it with the server's FullAccess flag.
        /// </summary>
        private bool _showFullInfo = true;
        /// <summary>
        /// When true, DoRefreshList reloads each server's database list on every refresh instead of
        /// reusing the databases already loaded.
        /// </summary>
        private bool _refreshServer = false;
        /// <summary>
        /// Copy of the configured servers. ConnectBtn_Click searches it by name to pick up the
        /// login for the chosen server.
        /// </summary>
        private List<ServerItem> alist = new List<ServerItem>();
        /// <summary>
        /// _server is the name RefreshList looks up in Program.FullServerList when Show all is off.
        /// </summary>
        private String _server = "", _dbUser = "", _dbPassword = "", _database = "";

        /// <summary>
        /// Fills the server drop-down with every configured server name but loads no databases. The
        /// sorter is created here only when a server list exists; otherwise DBListCTL_Load creates
        /// it.
        /// </summary>
        public DBListCTL()
        {
            InitializeComponent();
            ServerCB.Items.Clear();
            List<ServerItem> itemList = null;
            if (Program.FullServerList != null)
                itemList = Program.FullServerList.Servers;
            if (itemList != null)
            {
                alist.Clear();
                lvwColumnSorter = new ListViewColumnSorter();
                DBLV.ListViewItemSorter = lvwColumnSorter;

                foreach (ServerItem SI in itemList)
                {
                    ServerCB.Items.Add(SI.Server);
                    // After the loop, serveritem points at the last server in the list.
                    serveritem = SI;
                    alist.Add(SI);
                }
                if (_server.Length > 0 )
                {
                    ServerCB.Text = _server;
                }
            }

        }

        [DefaultValue("")]
        [Browsable(false)]
        public string Database
        {
            set
            {
                // Selects every row whose database cell equals value exactly. In show-all mode the
                // same name can match rows of several servers, and each of them is selected and
                // scrolled into view.
                foreach (ListViewItem LVI in DBLV.Items)
                {
                    // GetCol skips the leading Server column when Show all is checked.
                    if (LVI.SubItems[GetCol(0)].Text.Equals(value))
                    {
                        LVI.Selected = true;
                        LVI.EnsureVisible();
                    }
                }
            }
        }

        [DefaultValue(false)]
        [Browsable(false)]
        public bool ShowAll
        {
            get
            {
                return this.showAllToolStripMenuItem.Checked;
            }
            set
            {
                // Changing Checked raises CheckedChanged, which rebuilds the list through
                // RefreshList.
                this.showAllToolStripMenuItem.Checked = value;
            }
        }

        /// <summary>
        /// Maps a column index of the single-server layout to the current layout. With Show all
        /// checked, column 0 (Database) becomes 1 because the Server column sits in front of it.
        /// </summary>
        private int GetCol(int aInputCol)
        {
            if (this.showAllToolStripMenuItem.Checked)
                return aInputCol + 1;
            else
                return aInputCol;
        }

        [DefaultValue(false)]
        [Browsable(false)]
        public bool ShowFullInfo
        {
            get
            {
                return _showFullInfo;
            }
            set
            {
                _showFullInfo = value;
            }
        }

        [DefaultValue(false)]
        public bool RefreshServer
        {
            get
            {
                return _refreshServer;
            }
            set
            {
                _refreshServer = value;
            }
        }

        [DefaultValue("")]
        [Browsable(false)]
        public string database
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

        [DefaultValue("")]
        [Browsable(false)]
        public string server
        {
            get
            {
                // Reports the combo box text, which can differ from _server until ConnectBtn_Click
                // or the setter copies it across.
                if (this.ServerCB != null)
                    return this.ServerCB.Text;
                else
                    return "";
            }
            set
            {
                _server = value;
                if (this.ServerCB != null)
                {
                    ServerCB.Text = _server;

                    // Setting the server loads its databases at once, so rows appear only if the
                    // name is found in Program.FullServerList.
                    RefreshList();
                }
            }
        }

        [DefaultValue("")]
        [Browsable(false)]
        public string dbUser
        {
            get
            {
                return _dbUser;
            }
            set
            {
                _dbUser = value;
            }
        }

        [DefaultValue("")]
        [Browsable(false)]
        public string dbPassword
        {
            get
            {
                return _dbPassword;
            }
            set
            {
                _dbPassword = value;
            }
        }

        [Browsable(false)]
        [DefaultValue(null)]
        public ListView DatabaselistView()
        {
            // Exposes the inner ListView so callers can read the selection or attach handlers.
            return DBLV;
        }

        /// <summary>
        /// Builds the control for a given server and login and loads its databases immediately. The
        /// drop-down items and the server copy used by ConnectBtn_Click stay empty on this path.
        /// </summary>
        public DBListCTL(String aServer, String dbuser, String dbpassword)
        {
            InitializeComponent();
            _server = aServer;
            _dbUser = dbuser;
            _dbPassword = dbpassword;
            ServerCB.Text = _server;
            lvwColumnSorter = new ListViewColumnSorter();
            DBLV.ListViewItemSorter = lvwColumnSorter;
            RefreshList();
        }


        /// <summary>
        /// Rebuilds all rows. Columns come first so the header count matches the 11 or 12 sub-items
        /// each row gets; then rows are loaded for one server or for every configured server.
        /// </summary>
        private void RefreshList()
        {
            CreateColumns();
            ServerCB.Visible = !this.showAllToolStripMenuItem.Checked;
            this.Serverlbl.Visible = !this.showAllToolStripMenuItem.Checked;
            if (this.showAllToolStripMenuItem.Checked)
            {
                List<ServerItem> itemList = Program.FullServerList.Servers;
                if (itemList != null)
                {
                    bool clear = true;
                    // Only the first server clears the list, so the rows of each following server
                    // are appended.
                    foreach (ServerItem SI in itemList)
                    {
                        DoRefreshList(SI, clear);
                        clear = false;
                    }
                }
            }
            else
            {
                // Looks up the selected server by name. When the lookup yields null, DoRefreshList
                // leaves the previous rows untouched.
                DoRefreshList(FileUtils.FindServer(Program.FullServerList.Servers, _server), true);
            }
        }

        /// <summary>
        /// Adds one row per database of aServer. It shows the wait cursor on the application's
        /// first open form, and the finally block restores the default cursor even when loading
        /// throws. A null server leaves the list as it is, without clearing it.
        /// </summary>
        private void DoRefreshList(ServerItem aServer, bool aClear)
        {
            if (aServer != null)
            {
                Application.OpenForms[0].Cursor = Cursors.WaitCursor;
                try
                {
                    // Sorting is reset to the first column ascending, so new rows are placed in a
                    // known order.
                    lvwColumnSorter.SortColumn = 0;
                    lvwColumnSorter.Order = SortOrder.Ascending;
                    if (aClear)
                        DBLV.Items.Clear();

                    #region Fetch database list from the server
                    if (_refreshServer)
                        aServer.LoadDatabases(true);
                    // Owner data is checked only on the first database. If its Ejer is missing,
                    // the whole list is reloaded once, because the loop below reads Ejer of every
                    // database when _showFullInfo is set.
                    if (aServer.Databases.Count > 0)
                    {
                        Databasestructure d = aServer.Databases[0];
                        if (d.Ejer == null)
                            aServer.LoadDatabases(true);
                    }
                    #endregion

                    foreach (Databasestructure d in aServer.Databases)
                    {
                        ListViewItem lwiItem;
                        // In show-all mode the server name fills the first cell and the database
                        // name moves to the second, matching the Server header that CreateColumns
                        // inserts.
                        if (this.showAllToolStripMenuItem.Checked)
                        {
                            lwiItem = DBLV.Items.Add(aServer.Server);
                            lwiItem.SubItems.Add(d.Name);
                        }
                        else
                            lwiItem = DBLV.Items.Add(d.Name);

                        // Sub-items follow the designer's column order: owner, created, follow-up,
                        // info, data size, log size, DB created, level, file name and user count.
                        if (_showFullInfo)
                        {
                            lwiItem.SubItems.Add(d.Ejer.EjetAf);
                            // Created and follow-up dates are shown only for databases with an
                            // owner. Otherwise blank cells keep the later values under the right
                            // headers.
                            if (d.Ejer.EjetAf.Length > 0)
                            {
                                lwiItem.SubItems.Add(d.Ejer.Oprettet.ToString());
                                lwiItem.SubItems.Add(d.Ejer.Opfolges.ToString());
                            }
                            else
                            {
                                lwiItem.SubItems.Add("");
                                lwiItem.SubItems.Add("");
                            }
                            lwiItem.SubItems.Add(d.Ejer.Desc);
                            lwiItem.SubItems.Add(d.Datasize.ToString());
                            lwiItem.SubItems.Add(d.Logsize.ToString());
                            lwiItem.SubItems.Add(d.Created);
                            lwiItem.SubItems.Add(d.Level);
                            lwiItem.SubItems.Add(d.Datafilename);
                            // The user count is fetched per database with the server's stored
                            // login, so each refresh makes one such query for every listed
                            // database.
                            lwiItem.SubItems.Add(SQLHelper.DatabaseHelper.GetDBUserCount(aServer.Server,
                                                    aServer.Username,
                                                    aServer.Password, d.Name).ToString());
                        }
                    }
                }
                finally
                {
                    Application.OpenForms[0].Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Alternative fill that queries the server directly instead of using ServerItem.Databases.
        /// It pings the server, tests the login, then reads file information through the master
        /// database. An empty server name does nothing, and an unreachable server yields a single
        /// "(Server not found)" row. A failing login leaves the list, which may already be cleared,
        /// without new rows.
        /// </summary>
        private void DoRefreshList1(String aServer, String adbUser, String adbPassword, bool aClear)
        {
            Application.OpenForms[0].Cursor = Cursors.WaitCursor;
            try
            {
                if (aServer.Length > 0)
                {
                    if (FileUtils.PingServer(aServer))
                    {
                        lvwColumnSorter.SortColumn = 0;
                        lvwColumnSorter.Order = SortOrder.Ascending;
                        if (aClear)
                            DBLV.Items.Clear();

                        if (SQLHelper.DatabaseHelper.TestConn(aServer, adbUser, adbPassword))
                        {
                            SqlConnection conn = new SqlConnection();

                            List<ServerItem> itemList = Program.FullServerList.Servers;
                            serveritem = FileUtils.FindServer(itemList, aServer);
                            // From here on, the server's FullAccess flag decides whether full
                            // details are shown, and it stays in effect for later refreshes.
                            if (serveritem != null)
                                _showFullInfo = serveritem.FullAccess;

                            conn.ConnectionString = ProgSettings.GetConnectionString(aServer, "master", adbUser, adbPassword);
                            conn.Open();
                            try
                            {
                                SqlCommand cmd = new SqlCommand();
                                cmd.Connection = conn;

                                cmd.CommandText = ProgSettings.GetDatabaseFileInfoSQL();

                                SqlDataReader dr = null;
                                dr = cmd.ExecuteReader();
                                // Reader column 0 is the database name. Column 3 goes under
                                // DBCreated, column 2 under DBLevel and column 1 under Filename,
                                // in the order they are added below.
                                while (dr.Read())
                                {
                                    String col1 = dr.GetValue(0).ToString();
                                    String col2 = dr.GetValue(1).ToString();
                                    String col3 = dr.GetValue(2).ToString();
                                    ListViewItem lwiItem;
                                    if (this.showAllToolStripMenuItem.Checked)
                                    {
                                        lwiItem = DBLV.Items.Add(aServer);
                                        lwiItem.SubItems.Add(col1);
                                    }
                                    else
                                        lwiItem = DBLV.Items.Add(col1);

                                    if (_showFullInfo)
                                    {
                                        SQLHelper.DatabaseHelper.OwnerDesc OD = SQLHelper.DatabaseHelper.GetOwnerDesc(
                                        aServer,
                                        adbUser, adbPassword, col1);
                                        lwiItem.SubItems.Add(OD.EjetAf);
                                        if (OD.EjetAf.Length > 0)
                                        {
                                            lwiItem.SubItems.Add(OD.Oprettet.ToString());
                                            lwiItem.SubItems.Add(OD.Opfolges.ToString());
                                        }
                                        else
                                        {
                                            lwiItem.SubItems.Add("");
                                            lwiItem.SubItems.Add("");
                                        }
                                        lwiItem.SubItems.Add(OD.Desc);
                                        // GetDBSize with false gives the Data (MB) cell, and with
                                        // true the Log (MB) cell.
                                        lwiItem.SubItems.Add(SQLHelper.DatabaseHelper.GetDBSize(aServer,
                                            adbUser, adbPassword, col1, false).ToString());
                                        lwiItem.SubItems.Add(SQLHelper.DatabaseHelper.GetDBSize(aServer,
                                            adbUser, adbPassword, col1, true).ToString());
                                        lwiItem.SubItems.Add(dr.GetValue(3).ToString());
                                        lwiItem.SubItems.Add(col3);
                                        lwiItem.SubItems.Add(col2);
                                        lwiItem.SubItems.Add(SQLHelper.DatabaseHelper.GetDBUserCount(
                                                                aServer, adbUser, adbPassword, col1).ToString());
                                    }
                                }
                            }
                            finally
                            {
                                // Closing in finally releases the connection even if a
                                // per-database query throws.
                                conn.Close();
                            }
                        }
                    }
                    else
                    {
                        DBLV.Items.Add("(Server not found)");
                    }
                }
            }
            finally
            {
                Application.OpenForms[0].Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Creates a fresh sorter on load, replacing any sorter a constructor made, so sorting
        /// starts at column 0 ascending.
        /// </summary>
        private void DBListCTL_Load(object sender, EventArgs e)
        {
            lvwColumnSorter = new ListViewColumnSorter();
            lvwColumnSorter.SortColumn = 0;
            lvwColumnSorter.Order = SortOrder.Ascending;
            DBLV.ListViewItemSorter = lvwColumnSorter;
        }

        private void DBLV_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 reloads the list with the current settings.
            if (e.KeyCode == Keys.F5)
                RefreshList();
        }

        /// <summary>
        /// Holds the last server located; set in the first constructor's loop and in
        /// DoRefreshList1.
        /// </summary>
        private ServerItem serveritem;
        /// <summary>
        /// The sorter is shared by every refresh path and by the column-click handler. Each refresh
        /// path writes to it, so it has to exist before the first refresh.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;

        /// <summary>
        /// For example, clicking column 3 sorts it ascending and clicking it again makes it
        /// descending. Clicking column 1 afterwards restarts ascending on column 1.
        /// </summary>
        private void DBLV_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            DBLV.Sort();

        }

        /// <summary>
        /// Also runs when the drop-down selection changes. With Show all checked it reloads every
        /// server. Otherwise it clears the list and reloads only if the typed or chosen name
        /// exactly matches a configured server, copying that server's login first.
        /// </summary>
        private void ConnectBtn_Click(object sender, EventArgs e)
        {
            if (this.showAllToolStripMenuItem.Checked)
            {
                lvwColumnSorter.SortColumn = 0;
                lvwColumnSorter.Order = SortOrder.Ascending;

                RefreshList();
            }
            else
            {
                if (this.ServerCB.Text.Length > 0)
                {
                    lvwColumnSorter.SortColumn = 0;
                    lvwColumnSorter.Order = SortOrder.Ascending;
                    _server = ServerCB.Text;
                    // Because the list is cleared here, an unknown server name ends with an empty
                    // list.
                    DBLV.Items.Clear();
                    // Each exact match triggers a refresh, so a name listed twice refreshes twice.
                    foreach (ServerItem SI in alist)
                    {
                        if (SI.Server.Equals(ServerCB.Text))
                        {
                            _dbUser = SI.Username;
                            _dbPassword = SI.Password;
                            _server = ServerCB.Text;
                            RefreshList();
                        }
                    }

                }
            }
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Keeps the header count in step with the row layout. The designer defines 11 columns;
        /// show-all inserts a Server column at index 0 once, giving 12. Turning show-all off
        /// removes leading columns until 11 remain, for example 12 becomes 11 by dropping Server.
        /// </summary>
        private void CreateColumns()
        {
            if (this.showAllToolStripMenuItem.Checked)
            {
                if (DBLV.Columns.Count <= 11)
                {
                    ColumnHeader CH = new ColumnHeader();
                    CH.Tag = "1";
                    CH.Text = "Server";
                    CH.Width = 150;
                    DBLV.Columns.Insert(0, CH);
                }
            }
            else
            {
                while (DBLV.Columns.Count > 11)
                    DBLV.Columns.RemoveAt(0);
            }
        }

        /// <summary>
        /// Fires when the user toggles Show all or the ShowAll property changes it, switching
        /// between single-server and all-server rows.
        /// </summary>
        private void showAllToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            RefreshList();
        }

    }
}
