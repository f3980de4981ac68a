/*
 * Lists the server processes for one server and one database, or for "(All)", and lets the user
 * view a process's current SQL or kill it. On Load, the server combo and the alist credential
 * copies are filled from Program.FullServerList. Picking a server copies that server's username
 * and password into vuser/vpw and rebuilds the database list. DoRefresh then queries master and
 * fills UserLV, and each row's sub-item 5 is the process id that the SQL view and the kill command
 * use. SaveSession and LoadSession store and restore the two combo texts, and a timer keeps the
 * caption in step with them.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SQLAdministration
{
   /// <summary>
   /// The processes of one Server/Database combination (or all databases)
   /// </summary>
   public partial class UserActivityF : Form
   {
      /// <summary>
      /// Presets for the combo boxes, applied in Load only when they are non-empty.
      /// </summary>
      private string _server = "";
      private string _Database = "";
      /// <summary>
      /// Credentials for every connection this form opens; they stay empty until
      /// ServerCB_SelectedIndexChanged finds the server in alist.
      /// </summary>
      private string vuser = "";
      private string vpw = "";
      /// <summary>
      /// ServerItem copies built in Load, searched by server name to get credentials.
      /// </summary>
      System.Collections.ArrayList alist = new System.Collections.ArrayList();

      public UserActivityF()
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

      //Session support
      public void SaveSession(int aIndex)
      {
         // Stores the current combo texts, not the Server/Database properties.
         SessionSaverU.SetSessionSaverKey(MakeKey(aIndex) + "Server", ServerCB.Text);
         SessionSaverU.SetSessionSaverKey(MakeKey(aIndex) + "Database", DBCB.Text);
      }
      private string MakeKey(int aIndex)
      {
         // MakeKey(2) gives "UserActivity.2.", so the keys become "UserActivity.2.Server" and
         // "UserActivity.2.Database".
         return "UserActivity." + aIndex.ToString() + ".";
      }
      public void LoadSession(int aIndex)
      {
         // Any exception is swallowed; if reading Server fails, Database is left unchanged and no
         // refresh runs.
         try
         {
            ServerCB.Text = SessionSaverU.GetSessionSaverKey(MakeKey(aIndex) + "Server").Value;
            DBCB.Text = SessionSaverU.GetSessionSaverKey(MakeKey(aIndex) + "Database").Value;
            DoRefresh();
         }
         catch
         {
         }
      }

      private void UserActivityF_Load(object sender, System.EventArgs e)
      {
         // The form must have an MdiParent, since its cursor is set here and in the other
         // handlers.
         this.MdiParent.Cursor = System.Windows.Forms.Cursors.WaitCursor;
         try
         {
            ServerCB.Items.Clear();
            System.Collections.Generic.List<ServerItem> sl = Program.FullServerList.Servers;
            // With a null list the combo stays empty and alist is not cleared.
            if (sl != null)
            {
               alist.Clear();
               foreach (ServerItem srv in sl)
               {
                  ServerCB.Items.Add(srv.Server);
                  alist.Add(new ServerItem(srv.Server, srv.Username, srv.Password));
               }
            }
            if (_server.Length > 0)
            {
               ServerCB.Text = _server;
            }
            if (_Database.Length > 0)
               DBCB.Text = _Database;
            // Does nothing unless both combo boxes now have text.
            DoRefresh();
         }
         finally
         {
            this.MdiParent.Cursor = System.Windows.Forms.Cursors.Default;
         }
      }
      private void FillDatabases()
      {
         // The typed database name is put back after the list is rebuilt, so it survives a server
         // change.
         string dbname = DBCB.Text;
         DBCB.Items.Clear();
         // For an unreachable server the list holds only a placeholder and Refresh is disabled.
         if (FileUtils.PingServer(ServerCB.Text))
         {
            // "(All)" is passed like any database name to GetServerUserInformationSQL.
            DBCB.Items.Add("(All)");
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
            UserLV.Items.Clear();
            sqltb.Text = "";
            if (this.ServerCB.Text.Length > 0 && this.DBCB.Text.Length > 0)
            {
               // Always connects to master; the chosen database reaches the query only through the
               // SQL text.
               using (SqlConnection cn = SQLHelper.DatabaseHelper.CreateConnection(ServerCB.Text, vuser, vpw, "master"))
               {
                  SqlCommand cmd = SQLHelper.DatabaseHelper.CreateCommand(cn, ProgSettings.GetServerUserInformationSQL(DBCB.Text));
                  SqlDataReader rdr = cmd.ExecuteReader();
                  while (rdr.Read())
                  {
                     // The reader must return at least six columns: column 0 becomes the item
                     // text, and columns 1 to 5 become sub-items, with column 5 later parsed as
                     // the process id.
                     ListViewItem lvi = UserLV.Items.Add(rdr.GetValue(0).ToString().Trim());
                     for (int i = 1; i < 6; i++)
                        lvi.SubItems.Add(rdr.GetValue(i).ToString().Trim());
                  }
               }
               // For example, 12 rows give "12 processes".
               Statuslbl.Text = UserLV.Items.Count.ToString() + " processes";
            }
         }
         catch (Exception ex)
         {
            // On error the list stays cleared and only the message is shown.
            Statuslbl.Text = ex.Message;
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

      private void ServerCB_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         this.MdiParent.Cursor = System.Windows.Forms.Cursors.WaitCursor;
         try
         {
            // With duplicate names the last match wins; with no match the previous credentials
            // stay.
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

      private void UserLV_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         // Only a single selection loads SQL; deselecting leaves sqltb unchanged.
         if (UserLV.SelectedItems.Count == 1)
         {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
               using (SqlConnection cn = SQLHelper.DatabaseHelper.CreateConnection(ServerCB.Text, vuser, vpw, "master"))
               {
                  SqlCommand cmd = SQLHelper.DatabaseHelper.CreateCommand(cn,
                    ProgSettings.GetCurrentSQL(Convert.ToInt32(UserLV.SelectedItems[0].SubItems[5].Text)));
                  SqlDataReader rdr = cmd.ExecuteReader();
                  // EventInfo of all rows is joined with no separator.
                  while (rdr.Read())
                     sb.Append(SQLHelper.DatabaseHelper.FieldByName(rdr, "EventInfo").AsString());
               }
            }
            catch (Exception ex)
            {
               sb.Append(ex.Message);
            }
            sqltb.Text = sb.ToString();
         }
      }

      private void killToolStripMenuItem_Click(object sender, System.EventArgs e)
      {
         if (UserLV.SelectedItems.Count == 1)
         {
            ListViewItem lvi = UserLV.SelectedItems[0];
            if (MessageBox.Show("Kill process " + lvi.SubItems[5].Text + " (" + lvi.SubItems[3].Text + ", " + lvi.SubItems[1].Text + ")?",
              "Kill process", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
               // A negative result shows ProgSettings.LastError; otherwise the list is reloaded.
               if (SQLHelper.DatabaseHelper.KillProcess(ServerCB.Text, vuser, vpw, "master", Convert.ToInt32(lvi.SubItems[5].Text)) < 0)
                  Statuslbl.Text = ProgSettings.LastError;
               else
                  DoRefresh();
            }
         }
      }

      private string MakeCaption()
      {
         // Server "SRV1" and database "Sales" give "Useractivity - SRV1.Sales"; a database with no
         // server gives "Useractivity - .Sales".
         System.Text.StringBuilder sb = new System.Text.StringBuilder("Useractivity - ");
         if (this.ServerCB.Text.Length > 0)
            sb.Append(this.ServerCB.Text);
         if (this.DBCB.Text.Length > 0)
            sb.Append("." + this.DBCB.Text);
         return sb.ToString();
      }

      private void infotimer_Tick(object sender, System.EventArgs e)
      {
         this.Text = MakeCaption();
      }
   }
}
