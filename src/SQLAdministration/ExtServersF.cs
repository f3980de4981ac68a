/*
 * On load and on each Refresh click, the list is rebuilt with one row per server in
 * Program.FullServerList. Each row shows whether the host answers a ping and whether a login with
 * the stored credentials works. For servers that log in, it also shows the database count, the
 * user count summed over those databases and the free space of each drive. Each row's Tag holds
 * that server's information text, which the lower text box shows when the row is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SQLAdministration
{
    // Every server of the list: does it answer, its drives, databases and users, and its server information.
    public partial class ExtServersF : Form
    {
        public ExtServersF()
        {
            InitializeComponent();
        }

        private void ExtServersF_Load(object sender, EventArgs e)
        {
            DoRefresh();
        }

        private void Refreshbtn_Click(object sender, EventArgs e)
        {
            DoRefresh();
        }

        private void DoRefresh()
        {
            this.Cursor = Cursors.WaitCursor;
            Refreshbtn.Enabled = false; // - no second refresh from the message loop of this one
            try
            {
                ServersLV.Items.Clear();
                InfoTB.Text = "";
                List<ServerItem> lList = Program.FullServerList.Servers;
                if (lList != null)
                    foreach (ServerItem c in lList)
                    {
                        ListViewItem lItem = ServersLV.Items.Add(c.Server);
                        // An empty Tag means a row that never logs in shows an empty text when
                        // selected, not a null Tag.
                        lItem.Tag = "";
                        bool lPing = FileUtils.PingServer(c.Server);
                        // The login is only tried after a successful ping, so a server whose host
                        // blocks ping shows "No" in both columns.
                        bool lConnection = lPing && SQLHelper.DatabaseHelper.TestConn(c.Server, c.Username, c.Password);
                        lItem.SubItems.Add(lPing ? "Yes" : "No");
                        lItem.SubItems.Add(lConnection ? "Yes" : "No");
                        if (lConnection)
                        {
                            string[] lDatabases = SQLHelper.DatabaseHelper.Databases(c.Server, c.Username, c.Password);
                            // Users are summed over all databases: three databases with 2, 5 and 0
                            // users give 7.
                            long lUsers = 0;
                            if (lDatabases != null)
                                foreach (string d in lDatabases)
                                    lUsers += SQLHelper.DatabaseHelper.GetDBUserCount(c.Server, c.Username, c.Password, d);
                            // A null database list counts as 0 databases.
                            lItem.SubItems.Add(lDatabases == null ? "0" : lDatabases.Length.ToString());
                            lItem.SubItems.Add(lUsers.ToString());
                            string lDrives = "";
                            foreach (SQLHelper.DiskInformation di in SQLHelper.DatabaseHelper.GetDisks(c.Server, c.Username, c.Password))
                            {
                                // The separator goes before every drive but the first, so two
                                // drives give "name free, name free".
                                if (lDrives.Length > 0)
                                    lDrives += ", ";
                                lDrives += di.FullName + " " + di.FreeMB.ToString();
                            }
                            lItem.SubItems.Add(lDrives);
                            lItem.Tag = new SQLHelper.ServerInformation(c.Server, c.Username, c.Password).MakeServerInfo();
                        }
                        // Lets the list repaint after each slow server check; this is why the
                        // button stays disabled until the loop ends.
                        Application.DoEvents();
                    }
                // Selecting the first row raises SelectedIndexChanged, which fills the info box.
                if (ServersLV.Items.Count > 0)
                    ServersLV.Items[0].Selected = true;
            }
            finally
            {
                // This runs in a finally block, so the button and cursor come back even if a
                // helper throws.
                Refreshbtn.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        private void ServersLV_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selection can briefly be empty while it moves from one row to another, hence the
            // count check.
            if (ServersLV.SelectedItems.Count > 0)
                InfoTB.Text = ServersLV.SelectedItems[0].Tag.ToString();
        }
    }
}
