/*
 * Lists the servers from FileUtils.LoadServers(true), shows the selected one in the edit boxes and
 * writes changes back into the same ServerItem objects. Each list row carries its ServerItem in
 * Tag, so a selected row leads straight to the object in fServers. Every save or remove writes the
 * whole list with FileUtils.SaveServers, redraws it with the saved item selected and sends
 * mtUpdateDatabaseList through Program.NotiFyServer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SQLAdministration
{
    // The servers of the servers file: add, change, remove and test one.
    public partial class ServersF : Form
    {
        /// <summary>
        /// Null until ServersF_Load fills it, and every handler below reads it, so none of them may
        /// run before the form has loaded.
        /// </summary>
        private List<ServerItem> fServers = null;

        public ServersF()
        {
            InitializeComponent();
        }

        private void ServersF_Load(object sender, EventArgs e)
        {
            fServers = FileUtils.LoadServers(true);
            ShowServers(null);
        }

        private void ShowServers(ServerItem aSelected)
        {
            ServersLV.Items.Clear();
            foreach (ServerItem c in fServers)
            {
                ListViewItem lItem = ServersLV.Items.Add(c.Server);
                lItem.SubItems.Add(c.Username);
                lItem.SubItems.Add(c.FullAccess ? "Y" : "N");
                lItem.Tag = c;
                // Reselection is by reference: SaveServers passes the object it just changed, so
                // that row comes back selected, and null leaves no row selected.
                lItem.Selected = (c == aSelected);
            }
        }

        private void ServersLV_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection is cleared the boxes keep their text, which is why NewBtn_Click
            // empties them itself.
            if (ServersLV.SelectedItems.Count > 0)
            {
                ServerItem lServer = ServersLV.SelectedItems[0].Tag as ServerItem;
                ServerTB.Text = lServer.Server;
                UserTB.Text = lServer.Username;
                PasswordTB.Text = lServer.Password;
                FullAccessCB.Checked = lServer.FullAccess;
            }
        }

        private void NewBtn_Click(object sender, EventArgs e)
        {
            // Clearing the selection first matters, because SaveBtn_Click changes the selected
            // row's server and would otherwise overwrite it.
            ServersLV.SelectedItems.Clear();
            ServerTB.Text = "";
            UserTB.Text = "";
            PasswordTB.Text = "";
            FullAccessCB.Checked = true;
            ServerTB.Focus();
        }

        private void SaveBtn_Click(object sender, EventArgs e)
        {
            string lName = ServerTB.Text.Trim();
            if (lName.Length == 0)
            {
                MessageBox.Show("Please enter the name of the server.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // - The selected server is changed, else the one of that name, else a new one is added
            ServerItem lServer = null;
            // A selected row wins even when the name box differs, so selecting A, typing B and
            // saving renames A to B instead of adding B.
            if (ServersLV.SelectedItems.Count > 0)
                lServer = ServersLV.SelectedItems[0].Tag as ServerItem;
            else
                lServer = FileUtils.FindServer(fServers, lName);
            if (lServer == null)
            {
                lServer = new ServerItem(lName, "", "");
                fServers.Add(lServer);
            }
            lServer.Server = lName;
            lServer.Username = UserTB.Text.Trim();
            // The password is kept exactly as typed, spaces included, while the server name and
            // user are trimmed.
            lServer.Password = PasswordTB.Text;
            lServer.FullAccess = FullAccessCB.Checked;
            SaveServers(lServer);
        }

        private void RemoveBtn_Click(object sender, EventArgs e)
        {
            if (ServersLV.SelectedItems.Count > 0)
            {
                // The row's Tag is the same object as in fServers, so Remove finds it by
                // reference. The boxes are then emptied as for a new entry.
                fServers.Remove(ServersLV.SelectedItems[0].Tag as ServerItem);
                SaveServers(null);
                NewBtn_Click(sender, e);
            }
        }

        private void SaveServers(ServerItem aSelected)
        {
            // The finally restores the cursor even when saving throws, but the exception itself is
            // not caught here.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                FileUtils.SaveServers(fServers);
                ShowServers(aSelected);
                Statuslbl.Text = "Servers saved";
                // - Reload the server list, the tree and the database lists
                Program.NotiFyServer.Notify(MessageType.mtUpdateDatabaseList, null);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TestBtn_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Tests what is in the boxes now, whether it has been saved or not.
                if (SQLHelper.DatabaseHelper.TestConn(ServerTB.Text.Trim(), UserTB.Text.Trim(), PasswordTB.Text))
                    Statuslbl.Text = "Connection to " + ServerTB.Text.Trim() + " OK";
                else
                    Statuslbl.Text = "No connection to " + ServerTB.Text.Trim();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
