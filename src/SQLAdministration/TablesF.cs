/*
 * Lists the tables of a chosen server and database, filtered by a text box. For the selected table
 * it shows the fields and triggers, and the rows when the Data tab is open. Choosing a server
 * finds that server's credentials in a private copy of the program's server list and refills the
 * database box. DoRefresh then reloads the table list, and selecting a table calls ShowTable.
 * Server, database and table can be preset through the properties before Load, or restored from
 * keys written by SaveSession. A timer keeps the caption in step with the current server and
 * database.
 */
using System;
using System.Windows.Forms;

namespace SQLAdministration
{
   /// <summary>
   /// The tables of one Server/Database combination: fields, triggers and data
   /// </summary>
   public partial class TablesF : Form
   {
      /// <summary>
      /// Preset values, applied by TablesF_Load only when they are non-empty.
      /// </summary>
      private string _server = "";
      private string _Database = "";
      private string _Table = "";
      /// <summary>
      /// Credentials passed to every database call here; they stay empty until a server whose name
      /// is in alist is chosen in ServerCB.
      /// </summary>
      private string vuser = "";
      private string vpw = "";
      /// <summary>
      /// ServerItem copies built in TablesF_Load, searched by exact server name when the server
      /// selection changes.
      /// </summary>
      System.Collections.ArrayList alist = new System.Collections.ArrayList();

      public TablesF()
      {
         InitializeComponent();
      }

      public string Server
      {
         get { return _server; }
         set { _server = value; }
      }

      public string Database
      {
         get { return _Database; }
         set { _Database = value; }
      }

      public string Table
      {
         get { return _Table; }
         set { _Table = value; }
      }

      /// <summary>
      /// Compares each item's text with _Table using case-sensitive string equality; if nothing
      /// matches, nothing is selected. Selecting a match raises TablesLV_SelectedIndexChanged,
      /// which loads that table's fields and triggers.
      /// </summary>
      private void ShowTableName()
      {
         foreach (ListViewItem lvi in TablesLV.Items)
         {
            if (lvi.Text.Equals(_Table))
            {
               lvi.Selected = true;
               lvi.EnsureVisible();
            }
         }
      }

      //Session support
      public void SaveSession(int aIndex)
      {
         // Each key is prefixed by MakeKey, so index 2 gives "Tables.2.Server",
         // "Tables.2.Database" and so on.
         SessionSaverU.SetSessionSaverKey(MakeKey(aIndex) + "Server", ServerCB.Text);
         SessionSaverU.SetSessionSaverKey(MakeKey(aIndex) + "Database", DBCB.Text);
         SessionSaverU.SetSessionSaverKey(MakeKey(aIndex) + "Filter", filtertb.Text);
         string ss = "";
         // A table name is stored only when exactly one item is selected; otherwise an empty
         // string is saved.
         if (TablesLV.SelectedItems.Count == 1)
            ss = TablesLV.SelectedItems[0].Text;
         SessionSaverU.SetSessionSaverKey(MakeKey(aIndex) + "Table", ss);
      }
      private string MakeKey(int aIndex)
      {
         return "Tables." + aIndex.ToString() + ".";
      }
      public void LoadSession(int aIndex)
      {
         // Any exception is swallowed, so controls set before the failing step keep their new
         // values and later steps are skipped.
         try
         {
            ServerCB.Text = SessionSaverU.GetSessionSaverKey(MakeKey(aIndex) + "Server").Value;
            DBCB.Text = SessionSaverU.GetSessionSaverKey(MakeKey(aIndex) + "Database").Value;
            this.filtertb.Text = SessionSaverU.GetSessionSaverKey(MakeKey(aIndex) + "Filter").Value;
            // The table list must be filled before ShowTableName, which searches TablesLV items
            // for the saved name.
            DoRefresh();
            _Table = SessionSaverU.GetSessionSaverValue(MakeKey(aIndex) + "Table");
            ShowTableName();
         }
         catch
         {
         }
      }

      private void TablesF_Load(object sender, System.EventArgs e)
      {
         // The cursor is set on MdiParent, so the form expects to be shown as an MDI child.
         this.MdiParent.Cursor = System.Windows.Forms.Cursors.WaitCursor;
         try
         {
            ServerCB.Items.Clear();
            System.Collections.Generic.List<ServerItem> sl = Program.FullServerList.Servers;
            if (sl != null)
            {
               alist.Clear();
               foreach (ServerItem srv in sl)
               {
                  ServerCB.Items.Add(srv.Server);
                  // Credentials are copied here so that ServerCB_SelectedIndexChanged can match
                  // them by server name later.
                  alist.Add(new ServerItem(srv.Server, srv.Username, srv.Password));
               }
            }
            if (_server.Length > 0)
            {
               ServerCB.Text = _server;
            }
            if (_Database.Length > 0)
               DBCB.Text = _Database;
            DoRefresh();
            if (_Table.Length > 0)
               ShowTableName();
         }
         finally
         {
            this.MdiParent.Cursor = System.Windows.Forms.Cursors.Default;
         }
      }
      private void FillDatabases()
      {
         // The current name is kept and written back after the list is refilled, so a preset or
         // typed database survives the refill.
         string dbname = DBCB.Text;
         DBCB.Items.Clear();
         // When the ping fails, the list holds only a placeholder entry and Refresh is disabled
         // until a reachable server is chosen.
         if (FileUtils.PingServer(ServerCB.Text))
         {
            string[] lDatabases = SQLHelper.DatabaseHelper.Databases(ServerCB.Text, vuser, vpw);
            if (lDatabases != null)
               DBCB.Items.AddRange(lDatabases);
            Refreshbtn.Enabled = true;
         }
         else
         {
            DBCB.Items.Add("(Server not found)");
            Refreshbtn.Enabled = false;
         }
         if (dbname.Length > 0)
            DBCB.Text = dbname;
      }

      private void DoRefresh()
      {
         this.MdiParent.Cursor = System.Windows.Forms.Cursors.WaitCursor;
         try
         {
            this.TablesLV.Items.Clear();
            this.FieldsLV.Items.Clear();
            this.TriggersLV.Items.Clear();
            this.triggertb.Text = "";
            // Tables are loaded only when both a server and a database are given; otherwise all
            // lists are simply left empty.
            if (this.ServerCB.Text.Length > 0 && this.DBCB.Text.Length > 0)
            {
               string[] lTables = SQLHelper.DatabaseHelper.GetTables(ServerCB.Text, vuser, vpw, DBCB.Text);
               if (lTables != null)
               {
                  foreach (string lTable in lTables)
                  {
                     // Case-insensitive substring match: filter "ord" keeps "Orders" and
                     // "tblOrder". An empty filter keeps every table.
                     if (lTable.ToUpper().IndexOf(filtertb.Text.ToUpper()) >= 0
                       || this.filtertb.Text.Length <= 0)
                        TablesLV.Items.Add(lTable);
                  }
               }
            }
         }
         finally
         {
            this.MdiParent.Cursor = System.Windows.Forms.Cursors.Default;
         }
      }

      private void Refreshbtn_Click(object sender, System.EventArgs e)
      {
         DoRefresh();
      }

      private void filtertb_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Return)
            DoRefresh();
      }

      private void ServerCB_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         this.MdiParent.Cursor = System.Windows.Forms.Cursors.WaitCursor;
         try
         {
            foreach (ServerItem srv in alist)
            {
               if (srv.Server.Equals(ServerCB.Text))
               {
                  vuser = srv.Username;
                  vpw = srv.Password;
               }
            }
            this.FillDatabases();
         }
         finally
         {
            this.MdiParent.Cursor = System.Windows.Forms.Cursors.Default;
         }
      }

      private void TablesLV_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         if (TablesLV.SelectedItems.Count == 1)
            ShowTable(TablesLV.SelectedItems[0].Text);
      }

      private void ShowTable(string aTable)
      {
         FieldsLV.Items.Clear();
         // Each field row holds the name followed by user type, base type and length sub-items.
         foreach (SQLHelper.FieldInformation fi in SQLHelper.DatabaseHelper.GetTableinfo(ServerCB.Text, vuser, vpw, DBCB.Text, aTable))
         {
            ListViewItem lvi = FieldsLV.Items.Add(fi.FieldName);
            lvi.SubItems.Add(fi.UserType);
            lvi.SubItems.Add(fi.BaseType);
            lvi.SubItems.Add(fi.Length.ToString());
         }
         TriggersLV.Items.Clear();
         triggertb.Text = "";
         // The trigger's text is kept in the item's Tag and is shown by
         // TriggersLV_SelectedIndexChanged when the trigger is selected.
         foreach (SQLHelper.TriggerInfo ti in SQLHelper.DatabaseHelper.GetTableTriggerinfo(ServerCB.Text, vuser, vpw, DBCB.Text, aTable))
            TriggersLV.Items.Add(ti.Name).Tag = ti.Text;
         // Rows are queried only when the Data tab is visible; otherwise
         // tabControl1_SelectedIndexChanged loads them once the tab is opened.
         if (tabControl1.SelectedTab == Datatab)
            ShowData();
      }

      private void ShowData()
      {
         if (TablesLV.SelectedItems.Count == 1)
         {
            DataResult.server = ServerCB.Text;
            DataResult.database = DBCB.Text;
            DataResult.dbUser = vuser;
            DataResult.dbPassword = vpw;
            // The name is wrapped in brackets with any "]" doubled, so a table named a]b gives
            // "select * from [a]]b]".
            DataResult.sql = "select * from [" + TablesLV.SelectedItems[0].Text.Replace("]", "]]") + "]";
            DataResult.Execute();
         }
      }

      private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (tabControl1.SelectedTab == Datatab)
            ShowData();
      }

      private void TriggersLV_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (TriggersLV.SelectedItems.Count == 1)
            triggertb.Text = TriggersLV.SelectedItems[0].Tag.ToString();
      }

      private void reIndexToolStripMenuItem_Click(object sender, EventArgs e)
      {
         if (TablesLV.SelectedItems.Count == 1)
         {
            this.MdiParent.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
               // Cleared first so that the status label reports only an error raised by this
               // reindex call.
               ProgSettings.LastError = "";
               SQLHelper.DatabaseHelper.GetReIndexTable(ServerCB.Text, vuser, vpw, DBCB.Text, TablesLV.SelectedItems[0].Text);
               if (ProgSettings.LastError.Length > 0)
                  Statuslbl.Text = ProgSettings.LastError;
               else
                  Statuslbl.Text = "Reindexed " + TablesLV.SelectedItems[0].Text;
            }
            finally
            {
               this.MdiParent.Cursor = System.Windows.Forms.Cursors.Default;
            }
         }
      }

      private void sQLWindowToolStripMenuItem_Click(object sender, System.EventArgs e)
      {
         SQLF tf = new SQLF();
         tf.MdiParent = this.MdiParent;
         tf.Text = "SQL";
         tf.Server = ServerCB.Text;
         tf.Database = DBCB.Text;
         if (TablesLV.SelectedItems.Count == 1)
            tf.SQL = "Select * from " + TablesLV.SelectedItems[0].Text + "\r\nwhere 1=0";
         tf.Show();
      }

      private string MakeCaption()
      {
         // For server "srv" and database "db" this yields "Tables - srv.db"; empty parts are left
         // out.
         System.Text.StringBuilder sb = new System.Text.StringBuilder("Tables - ");
         if (this.ServerCB.Text.Length > 0)
            sb.Append(this.ServerCB.Text);
         if (this.DBCB.Text.Length > 0)
            sb.Append("." + this.DBCB.Text);
         return sb.ToString();
      }

      private void infotimer_Tick(object sender, System.EventArgs e)
      {
         // Runs on each timer tick, so the caption follows server and database changes without
         // separate event handlers.
         this.Text = MakeCaption();
      }
   }
}
