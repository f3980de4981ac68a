/*
 * An MDI child window for browsing database objects by category on a chosen server and database.
 * Load fills the server combo from Program.FullServerList and keeps credential copies in alist.
 * Picking a server copies that server's credentials into vuser/vpw and lists its databases.
 * DoRefresh fills TypesLV with fixed category labels; picking one maps it to a type code, fetches
 * the matching objects into alst, and ShowInfo filters them by name into the grid. Entering a grid
 * row loads that object's text into desctb. Server, Database, Type and TypeName are presets that
 * Load reads, so they must be set before the form is shown.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SQLAdministration
{
	/// <summary>
	/// One form per Server/Database combination
	/// </summary>
	public class ProgramabilityF : System.Windows.Forms.Form
	{
      /// <summary>
      /// Separator between category names in the saved "Types" session value; LoadSession splits on
      /// the same character, so both sides must agree.
      /// </summary>
      const char linesplit = '\r';
      private System.Windows.Forms.StatusStrip statusStrip1;
      private System.Windows.Forms.ToolStrip toolStrip1;
      private System.Windows.Forms.ToolStripLabel toolStripLabel1;
      private System.Windows.Forms.ToolStripComboBox ServerCB;
      private System.Windows.Forms.ToolStripLabel toolStripLabel2;
      private System.Windows.Forms.ToolStripComboBox DBCB;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripButton Refreshbtn;
      private System.Windows.Forms.Timer timer1;
      private System.Windows.Forms.ToolStripStatusLabel Statuslbl;
      private System.Windows.Forms.Timer timer2;
      /// <summary>
      /// Preset server name; only Load reads it, to seed ServerCB.
      /// </summary>
      private string _server = "";
      private string _Database = "";
      /// <summary>
      /// Credentials for the current server, set in ServerCB_SelectedIndexChanged and passed to
      /// every database call; they stay empty until a server found in alist is selected.
      /// </summary>
      private string vuser = "";
      private string vpw = "";
      private System.Windows.Forms.SplitContainer splitContainer1;
      private SortListView TypesLV;
      private System.Windows.Forms.ColumnHeader columnHeader1;
      private System.Windows.Forms.TabControl tabControl1;
      private System.Windows.Forms.TabPage tabPage2;
      private System.Windows.Forms.DataGridView InfoGV;
      private System.Windows.Forms.Timer infotimer;
      private System.Windows.Forms.Splitter splitter1;
      private System.Windows.Forms.TextBox desctb;
      private string _Type = "";
      private System.Windows.Forms.DataGridViewTextBoxColumn Nameclm;
      private System.Windows.Forms.DataGridViewTextBoxColumn IdClm;
      private string _TypeName = "";
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.ToolStripLabel toolStripLabel3;
      private System.Windows.Forms.ToolStripTextBox filtertb;
      private System.Windows.Forms.ToolStripButton toolStripButton1;
      /// <summary>
      /// ServerItem copies built in Load, searched by exact server name for credentials.
      /// </summary>
      System.Collections.ArrayList alist = new System.Collections.ArrayList();
      /// <summary>
      /// Objects last fetched for the selected category; ShowInfo re-filters this list without a
      /// new query, and it is null until a category has been shown.
      /// </summary>
      private System.Collections.Generic.List<SQLHelper.ProgrammabilityInfo> alst = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

      /// <summary>
      /// Presets such as Server or Type must be assigned between construction and Show, because
      /// Load consumes them.
      /// </summary>
      public ProgramabilityF()
      {
         //
         // Required for Windows Form Designer support
         //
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

      /// <summary>
      /// Category preset that ShowType() matches case-sensitively against TypesLV labels, so it
      /// must equal one of the labels added in DoRefresh.
      /// </summary>
      public string Type
      {
         get { return _Type; }
         set { _Type = value; }
      }
      /// <summary>
      /// Object-name preset that ShowTypeName() matches against the grid's Name column.
      /// </summary>
      public string TypeName
      {
         get { return _TypeName; }
         set { _TypeName = value; }
      }

      /// <summary>
      /// Selects and scrolls to each list item whose label equals _Type and loads that category;
      /// needs TypesLV already filled by DoRefresh.
      /// </summary>
      private void ShowType()
      {
         foreach (System.Windows.Forms.ListViewItem lvi in TypesLV.Items)
         {
            if (lvi.SubItems[0].Text.Equals(_Type))
            {
               lvi.Selected = true;
               lvi.EnsureVisible();
               ShowType(_Type);
            }
         }
      }
      /// <summary>
      /// Walks every grid row, selecting rows whose name equals _TypeName and deselecting the rest;
      /// a match also loads its text and becomes the current, top-scrolled row. Needs the rows
      /// already filled by ShowType.
      /// </summary>
      private void ShowTypeName()
      {
         foreach (DataGridViewRow dgvr in InfoGV.Rows)
         {
            // Assumes every row has a non-null Name cell, which holds for rows added by ShowInfo.
            if (dgvr.Cells[0].Value.ToString().Equals(_TypeName))
            {
               dgvr.Selected = true;
               // Column 1 holds the object Id as a string, and that Id is what GetSyscomments is
               // given.
               desctb.Text = SQLHelper.DatabaseHelper.GetSyscomments(ServerCB.Text, vuser, vpw,
                 DBCB.Text, dgvr.Cells[1].Value.ToString());
               this.InfoGV.FirstDisplayedScrollingRowIndex = dgvr.Index;
               InfoGV.Refresh();
               InfoGV.CurrentCell = dgvr.Cells[0];
            }
            else
               dgvr.Selected = false;
         }
      }
      //Session support
      public void SaveSession(int aIndex)
      {
         // Keys take the form "Tables.<index>.<name>"; for example, aIndex 2 gives
         // "Tables.2.Server".
         SessionSaverU.SetSessionSaverKey(MakeKey(aIndex) + "Server", ServerCB.Text);
         SessionSaverU.SetSessionSaverKey(MakeKey(aIndex) + "Database", DBCB.Text);
         SessionSaverU.SetSessionSaverKey(MakeKey(aIndex) + "Filter", filtertb.Text);
         // Joins selected labels with linesplit; TypesLV has MultiSelect off, so this is normally
         // a single label such as "Rules".
         string ss = "";
         foreach (System.Windows.Forms.ListViewItem lvi in TypesLV.SelectedItems)
         {
            if (ss.Length > 0)
               ss += linesplit;
            ss += lvi.SubItems[0].Text;
         }
         SessionSaverU.SetSessionSaverKey(MakeKey(aIndex) + "Types", ss);
      }
      /// <summary>
      /// For example, 3 gives "Tables.3.", which forms the shared prefix of every key for that
      /// window slot.
      /// </summary>
      private string MakeKey(int aIndex)
      {
         return "Tables." + aIndex.ToString() + ".";
      }
      /// <summary>
      /// Restores server, database and filter, rebuilds the categories, reselects the saved ones
      /// and redraws the grid. Any exception on the way stops the restore at that step and is
      /// swallowed, leaving the form partly restored.
      /// </summary>
      public void LoadSession(int aIndex)
      {
         try
         {
            ServerCB.Text = SessionSaverU.GetSessionSaverKey(MakeKey(aIndex) + "Server").Value;
            DBCB.Text = SessionSaverU.GetSessionSaverKey(MakeKey(aIndex) + "Database").Value;
            this.filtertb.Text = SessionSaverU.GetSessionSaverKey(MakeKey(aIndex) + "Filter").Value;
            // Must run before the reselect loop, because DoRefresh clears and refills TypesLV and
            // would drop any selection made earlier.
            DoRefresh();
            string s = SessionSaverU.GetSessionSaverValue(MakeKey(aIndex) + "Types");
            // An empty saved value splits into one empty string, which matches no label, so
            // nothing is selected.
            string[] rr = s.Split(linesplit);
            foreach (string ss in rr)
            {
               foreach (System.Windows.Forms.ListViewItem lvi in TypesLV.Items)
               {
                  if (lvi.SubItems[0].Text.Equals(ss))
                  {
                     lvi.Selected = true;
                  }
               }
            }
            // Redraws alst with the restored filter applied.
            ShowInfo();
         }
         catch
         {
         }
      }

      /// <summary>
      /// Fills servers, applies presets, then rebuilds categories before ShowType and ShowTypeName,
      /// since each step needs the controls filled by the one before it. MdiParent must be set,
      /// because it is dereferenced for the wait cursor.
      /// </summary>
      private void ProgramabilityF_Load(object sender, System.EventArgs e)
      {
         this.MdiParent.Cursor = System.Windows.Forms.Cursors.WaitCursor;
         try
         {
            ServerCB.Items.Clear();
            System.Collections.Generic.List<ServerItem> sl = Program.FullServerList.Servers;
            // With a null server list, both the combo and alist stay empty.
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
            DoRefresh();
            if (_Type.Length > 0)
               ShowType();
            if (_TypeName.Length > 0)
               ShowTypeName();
         }
         finally
         {
            this.MdiParent.Cursor = System.Windows.Forms.Cursors.Default;
         }
      }
      /// <summary>
      /// Keeps the current database text, clears the list and pings the server. If the ping
      /// succeeds, it queries the master database with the current credentials and adds the first
      /// column of each row. Otherwise it adds a placeholder and disables Refresh. A failing Open
      /// throws to the caller before the try block.
      /// </summary>
      private void FillDatabases()
      {
         string dbname = DBCB.Text;
         DBCB.Items.Clear();
         if (FileUtils.PingServer(ServerCB.Text))
         {
            System.Data.SqlClient.SqlConnection cn = new SqlConnection();
            cn.ConnectionString = ProgSettings.GetConnectionString(ServerCB.Text, "master", vuser, vpw);
            cn.Open();
            try
            {
               System.Data.SqlClient.SqlCommand cmd = new SqlCommand();
               cmd.Connection = cn;
               cmd.CommandText = ProgSettings.GetDatabaseFileInfoSQL();
               System.Data.SqlClient.SqlDataReader rdr = cmd.ExecuteReader();
               while (rdr.Read())
               {
                  string s = rdr.GetValue(0).ToString();
                  DBCB.Items.Add(s);
               }
            }
            finally
            {
               // Closes the connection even if the query or read throws.
               cn.Close();
            }
            Refreshbtn.Enabled = true;
         }
         else
         {
            // The placeholder only goes into the list; DBCB text is not changed to it.
            DBCB.Items.Add("(Server not found)");
            Refreshbtn.Enabled = false;
         }
         // Restores the previous text even when that database is not in the new list; an empty
         // previous text leaves the box blank.
         if (dbname.Length > 0)
            DBCB.Text = dbname;
      }

      /// <summary>
      /// Rebuilds the category list only when both the server and database texts are non-empty;
      /// otherwise TypesLV keeps its old items.
      /// </summary>
      private void DoRefresh()
      {
         this.MdiParent.Cursor = System.Windows.Forms.Cursors.WaitCursor;
         try
         {
            if (this.ServerCB.Text.Length > 0)
            {
               if (this.DBCB.Text.Length > 0)
               {
                  // Clearing drops the current selection but leaves the grid and alst as they
                  // were.
                  this.TypesLV.Items.Clear();
                  // These labels must match the case labels in ShowType(string) exactly, or they
                  // fall through to its default branch.
                  TypesLV.Items.Add("Database triggers");
                  TypesLV.Items.Add("Defaults");
                  TypesLV.Items.Add("Functions");
                  TypesLV.Items.Add("Rules");
                  TypesLV.Items.Add("Stored procedures");
                  TypesLV.Items.Add("Type - Aggregate function (CLR)");
                  TypesLV.Items.Add("Type - CHECK constraint");
                  TypesLV.Items.Add("Type - DEFAULT (constraint or stand-alone)");
                  TypesLV.Items.Add("Type - FOREIGN KEY constraint");
                  TypesLV.Items.Add("Type - PRIMARY KEY constraint");
                  TypesLV.Items.Add("Type - SQL stored procedure");
                  TypesLV.Items.Add("Type - Assembly (CLR) stored procedure");
                  TypesLV.Items.Add("Type - SQL scalar function");
                  TypesLV.Items.Add("Type - Assembly (CLR) scalar function");
                  TypesLV.Items.Add("Type - Assembly (CLR) table-valued function");
                  TypesLV.Items.Add("Type - Rule (old-style, stand-alone)");
                  TypesLV.Items.Add("Type - Replication-filter-procedure");
                  TypesLV.Items.Add("Type - System base table");
                  TypesLV.Items.Add("Type - Synonym");
                  TypesLV.Items.Add("Type - Service queue");
                  TypesLV.Items.Add("Type - Assembly (CLR) DML trigger");
                  TypesLV.Items.Add("Type - SQL DML trigger");
                  TypesLV.Items.Add("Type - SQL inline table-valued function");
                  TypesLV.Items.Add("Type - SQL table-valued-function");
                  TypesLV.Items.Add("Type - Table (user-defined)");
                  TypesLV.Items.Add("Type - UNIQUE constraint");
                  TypesLV.Items.Add("Type - View");
                  TypesLV.Items.Add("Type - Extended stored procedure");
                  TypesLV.Items.Add("Type - Internal table");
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

      /// <summary>
      /// Finds credentials by exact server name, and the last match wins; if none matches, the
      /// previous vuser/vpw remain, and FillDatabases then runs with them.
      /// </summary>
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
      /// <summary>
      /// Stops the timer during the refresh and restarts it afterwards, so the next 3000 ms
      /// interval counts from the end of the refresh.
      /// </summary>
      private void timer1_Tick(object sender, System.EventArgs e)
      {
         timer1.Enabled = false;
         DoRefresh();
         timer1.Enabled = true;
      }
      /// <summary>
      /// Acts once: it clears the status text and leaves timer2 off until something enables it
      /// again.
      /// </summary>
      private void timer2_Tick(object sender, System.EventArgs e)
      {
         timer2.Enabled = false;
         Statuslbl.Text = "";
      }

      /// <summary>
      /// Opens a SQL window as a sibling MDI child, seeded with this form's current server and
      /// database text.
      /// </summary>
      private void sQLWindowToolStripMenuItem_Click(object sender, System.EventArgs e)
      {
         SQLF tf = new SQLF();
         tf.MdiParent = this.MdiParent;
         tf.Text = "SQL";
         tf.Server = ServerCB.Text;
         tf.Database = DBCB.Text;
         tf.Show();
      }

      /// <summary>
      /// An empty label does nothing. Any other label is mapped to a type code for
      /// GetProgrammabilityInfo, and the result replaces alst, clears desctb and is redrawn. Some
      /// labels share a code: "Stored procedures" and "Type - SQL stored procedure" both send "P",
      /// "Functions" and "Type - SQL scalar function" both send "FN", "Database triggers" and "Type
      /// - SQL DML trigger" both send "TR", and "Rules" and the old-style rule label both send "R".
      /// </summary>
      private void ShowType(string atype)
      {
         if (atype.Length > 0)
         {
            desctb.Text = "";
            switch (atype)
            {
               case "Stored procedures":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "P");
                  break;
               case "Functions":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "FN");
                  break;
               case "Database triggers":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "TR");
                  break;
               case "Assemblies":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "A");
                  break;
               case "Types":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "T");
                  break;
               case "Rules":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "R");
                  break;

               case "Type - Aggregate function (CLR)":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "AF");
                  break;
               case "Type - CHECK constraint":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "C");
                  break;
               case "Type - DEFAULT (constraint or stand-alone)":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "D");
                  break;
               case "Type - FOREIGN KEY constraint":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "F");
                  break;
               case "Type - PRIMARY KEY constraint":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "PK");
                  break;
               case "Type - SQL stored procedure":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "P");
                  break;
               case "Type - Assembly (CLR) stored procedure":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "PC");
                  break;
               case "Type - SQL scalar function":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "FN");
                  break;
               case "Type - Assembly (CLR) scalar function":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "FS");
                  break;
               case "Type - Assembly (CLR) table-valued function":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "FT");
                  break;
               case "Type - Rule (old-style, stand-alone)":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "R");
                  break;
               case "Type - Replication-filter-procedure":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "RF");
                  break;
               case "Type - System base table":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "S");
                  break;
               case "Type - Synonym":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "SN");
                  break;
               case "Type - Service queue":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "SQ");
                  break;
               case "Type - Assembly (CLR) DML trigger":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "TA");
                  break;
               case "Type - SQL DML trigger":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "TR");
                  break;
               case "Type - SQL inline table-valued function":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "IF");
                  break;
               case "Type - SQL table-valued-function":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "TF");
                  break;
               case "Type - Table (user-defined)":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "U");
                  break;
               case "Type - UNIQUE constraint":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "UQ");
                  break;
               case "Type - View":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "V");
                  break;
               case "Type - Extended stored procedure":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "X");
                  break;
               case "Type - Internal table":
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "IT");
                  break;
               // Labels without their own case, such as "Defaults", fetch with "D", the same code
               // as the DEFAULT label.
               default:
                  alst = SQLHelper.DatabaseHelper.GetProgrammabilityInfo(ServerCB.Text, vuser, vpw,
                    DBCB.Text, "D");
                  break;
            }
            ShowInfo();
         }
      }
      /// <summary>
      /// Changing the selection can raise this event with no item selected; the count check skips
      /// that case, so the grid keeps the previous category until a new one is picked.
      /// </summary>
      private void TypesLV_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         if (TypesLV.SelectedItems.Count == 1)
            ShowType(TypesLV.SelectedItems[0].Text);
      }
      /// <summary>
      /// For example, server "srv1" and database "Sales" give "Programmability - srv1.Sales"; a
      /// database with no server gives "Programmability - .Sales".
      /// </summary>
      private string MakeCaption()
      {
         System.Text.StringBuilder sb = new System.Text.StringBuilder("Programmability - ");
         if (this.ServerCB.Text.Length > 0)
            sb.Append(this.ServerCB.Text);
         if (this.DBCB.Text.Length > 0)
            sb.Append("." + this.DBCB.Text);
         return sb.ToString();
      }

      /// <summary>
      /// infotimer is enabled in the designer at 1000 ms, so the caption follows the combo texts
      /// about once a second.
      /// </summary>
      private void infotimer_Tick(object sender, System.EventArgs e)
      {
         this.Text = MakeCaption();
      }

      /// <summary>
      /// Wired to both CellEnter and CellClick; the row-index check skips the header row (-1), and
      /// column 1 supplies the Id for GetSyscomments.
      /// </summary>
      private void InfoGV_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
      {
         if (InfoGV.SelectedCells.Count > 0 && e.RowIndex >= 0)
            desctb.Text = SQLHelper.DatabaseHelper.GetSyscomments(ServerCB.Text, vuser, vpw,
              DBCB.Text, InfoGV.Rows[e.RowIndex].Cells[1].Value.ToString());
      }
      /// <summary>
      /// Clears the grid, then adds each object in alst whose name contains the filter text,
      /// ignoring case, since both sides are upper-cased; for example, filter "ord" keeps
      /// "GetOrders". An empty filter keeps every object.
      /// </summary>
      private void ShowInfo()
      {
         InfoGV.Rows.Clear();
         if (alst == null)
            return;
         foreach(SQLHelper.ProgrammabilityInfo pi in alst)
         {
            if (pi.Name.ToUpper().IndexOf(filtertb.Text.ToUpper())>=0
              || this.filtertb.Text.Length <=0  )
               InfoGV.Rows.Add(new string[] {pi.Name, pi.Id.ToString()});
         }
      }

      /// <summary>
      /// The Apply button re-filters the cached alst without querying the server.
      /// </summary>
      private void toolStripButton1_Click(object sender, EventArgs e)
      {
         ShowInfo();
      }

      /// <summary>
      /// Enter in the filter box applies the filter the same way as the Apply button.
      /// </summary>
      private void filtertb_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Return)
            ShowInfo();
      }


	#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the components container, which owns the three
			// timers and TypesLV.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


      /// <summary>
      /// Builds the layout and wires the events. Among the three timers, only infotimer starts
      /// enabled here. TypesLV has MultiSelect off, which limits the saved session types to one
      /// label.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgramabilityF));
         this.statusStrip1 = new System.Windows.Forms.StatusStrip();
         this.Statuslbl = new System.Windows.Forms.ToolStripStatusLabel();
         this.toolStrip1 = new System.Windows.Forms.ToolStrip();
         this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
         this.ServerCB = new System.Windows.Forms.ToolStripComboBox();
         this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
         this.DBCB = new System.Windows.Forms.ToolStripComboBox();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.Refreshbtn = new System.Windows.Forms.ToolStripButton();
         this.timer1 = new System.Windows.Forms.Timer(this.components);
         this.timer2 = new System.Windows.Forms.Timer(this.components);
         this.splitContainer1 = new System.Windows.Forms.SplitContainer();
         this.tabControl1 = new System.Windows.Forms.TabControl();
         this.tabPage2 = new System.Windows.Forms.TabPage();
         this.splitter1 = new System.Windows.Forms.Splitter();
         this.desctb = new System.Windows.Forms.TextBox();
         this.InfoGV = new System.Windows.Forms.DataGridView();
         this.infotimer = new System.Windows.Forms.Timer(this.components);
         this.Nameclm = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.IdClm = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
         this.filtertb = new System.Windows.Forms.ToolStripTextBox();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
         this.TypesLV = new SQLAdministration.SortListView(this.components);
         this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
         this.statusStrip1.SuspendLayout();
         this.toolStrip1.SuspendLayout();
         this.splitContainer1.Panel1.SuspendLayout();
         this.splitContainer1.Panel2.SuspendLayout();
         this.splitContainer1.SuspendLayout();
         this.tabControl1.SuspendLayout();
         this.tabPage2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.InfoGV)).BeginInit();
         this.SuspendLayout();
         // 
         // statusStrip1
         // 
         this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Statuslbl});
         this.statusStrip1.Location = new System.Drawing.Point(0, 410);
         this.statusStrip1.Name = "statusStrip1";
         this.statusStrip1.Size = new System.Drawing.Size(775, 22);
         this.statusStrip1.TabIndex = 0;
         this.statusStrip1.Text = "statusStrip1";
         // 
         // Statuslbl
         // 
         this.Statuslbl.Name = "Statuslbl";
         this.Statuslbl.Size = new System.Drawing.Size(10, 17);
         this.Statuslbl.Text = " ";
         this.Statuslbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // toolStrip1
         // 
         this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.ServerCB,
            this.toolStripLabel2,
            this.DBCB,
            this.Refreshbtn,
            this.toolStripSeparator2,
            this.toolStripLabel3,
            this.filtertb,
            this.toolStripSeparator1,
            this.toolStripButton1});
         this.toolStrip1.Location = new System.Drawing.Point(0, 0);
         this.toolStrip1.Name = "toolStrip1";
         this.toolStrip1.Size = new System.Drawing.Size(775, 25);
         this.toolStrip1.TabIndex = 1;
         this.toolStrip1.Text = "toolStrip1";
         // 
         // toolStripLabel1
         // 
         this.toolStripLabel1.Name = "toolStripLabel1";
         this.toolStripLabel1.Size = new System.Drawing.Size(39, 22);
         this.toolStripLabel1.Text = "Server";
         // 
         // ServerCB
         // 
         this.ServerCB.Name = "ServerCB";
         this.ServerCB.Size = new System.Drawing.Size(121, 25);
         this.ServerCB.SelectedIndexChanged += new System.EventHandler(this.ServerCB_SelectedIndexChanged);
         // 
         // toolStripLabel2
         // 
         this.toolStripLabel2.Name = "toolStripLabel2";
         this.toolStripLabel2.Size = new System.Drawing.Size(53, 22);
         this.toolStripLabel2.Text = "Database";
         // 
         // DBCB
         // 
         this.DBCB.Name = "DBCB";
         this.DBCB.Size = new System.Drawing.Size(121, 25);
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
         // 
         // Refreshbtn
         // 
         this.Refreshbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.Refreshbtn.Image = ((System.Drawing.Image)(resources.GetObject("Refreshbtn.Image")));
         this.Refreshbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.Refreshbtn.Name = "Refreshbtn";
         this.Refreshbtn.Size = new System.Drawing.Size(23, 22);
         this.Refreshbtn.Text = "toolStripButton1";
         this.Refreshbtn.ToolTipText = "Refresh";
         this.Refreshbtn.Click += new System.EventHandler(this.Refreshbtn_Click);
         // 
         // timer1
         // 
         this.timer1.Interval = 3000;
         this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
         // 
         // timer2
         // 
         this.timer2.Interval = 15000;
         this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
         // 
         // splitContainer1
         // 
         this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.splitContainer1.Location = new System.Drawing.Point(0, 25);
         this.splitContainer1.Name = "splitContainer1";
         // 
         // splitContainer1.Panel1
         // 
         this.splitContainer1.Panel1.Controls.Add(this.TypesLV);
         // 
         // splitContainer1.Panel2
         // 
         this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
         this.splitContainer1.Size = new System.Drawing.Size(775, 385);
         this.splitContainer1.SplitterDistance = 229;
         this.splitContainer1.TabIndex = 2;
         // 
         // tabControl1
         // 
         this.tabControl1.Controls.Add(this.tabPage2);
         this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tabControl1.Location = new System.Drawing.Point(0, 0);
         this.tabControl1.Name = "tabControl1";
         this.tabControl1.SelectedIndex = 0;
         this.tabControl1.Size = new System.Drawing.Size(542, 385);
         this.tabControl1.TabIndex = 0;
         // 
         // tabPage2
         // 
         this.tabPage2.Controls.Add(this.splitter1);
         this.tabPage2.Controls.Add(this.desctb);
         this.tabPage2.Controls.Add(this.InfoGV);
         this.tabPage2.Location = new System.Drawing.Point(4, 22);
         this.tabPage2.Name = "tabPage2";
         this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
         this.tabPage2.Size = new System.Drawing.Size(534, 359);
         this.tabPage2.TabIndex = 1;
         this.tabPage2.Text = "Info";
         this.tabPage2.UseVisualStyleBackColor = true;
         // 
         // splitter1
         // 
         this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
         this.splitter1.Location = new System.Drawing.Point(3, 229);
         this.splitter1.Name = "splitter1";
         this.splitter1.Size = new System.Drawing.Size(528, 3);
         this.splitter1.TabIndex = 2;
         this.splitter1.TabStop = false;
         // 
         // desctb
         // 
         this.desctb.Dock = System.Windows.Forms.DockStyle.Fill;
         this.desctb.Location = new System.Drawing.Point(3, 229);
         this.desctb.Multiline = true;
         this.desctb.Name = "desctb";
         this.desctb.ScrollBars = System.Windows.Forms.ScrollBars.Both;
         this.desctb.Size = new System.Drawing.Size(528, 127);
         this.desctb.TabIndex = 1;
         // 
         // InfoGV
         // 
         this.InfoGV.AllowUserToAddRows = false;
         this.InfoGV.AllowUserToDeleteRows = false;
         this.InfoGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.InfoGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Nameclm,
            this.IdClm});
         this.InfoGV.Dock = System.Windows.Forms.DockStyle.Top;
         this.InfoGV.Location = new System.Drawing.Point(3, 3);
         this.InfoGV.Name = "InfoGV";
         this.InfoGV.ReadOnly = true;
         this.InfoGV.Size = new System.Drawing.Size(528, 226);
         this.InfoGV.TabIndex = 0;
         this.InfoGV.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.InfoGV_CellEnter);
         this.InfoGV.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InfoGV_CellEnter);
         // 
         // infotimer
         // 
         this.infotimer.Enabled = true;
         this.infotimer.Interval = 1000;
         this.infotimer.Tick += new System.EventHandler(this.infotimer_Tick);
         // 
         // Nameclm
         // 
         this.Nameclm.HeaderText = "Name";
         this.Nameclm.Name = "Nameclm";
         this.Nameclm.ReadOnly = true;
         this.Nameclm.Width = 300;
         // 
         // IdClm
         // 
         this.IdClm.HeaderText = "Id";
         this.IdClm.Name = "IdClm";
         this.IdClm.ReadOnly = true;
         // 
         // toolStripLabel3
         // 
         this.toolStripLabel3.Name = "toolStripLabel3";
         this.toolStripLabel3.Size = new System.Drawing.Size(52, 22);
         this.toolStripLabel3.Text = "Info filter";
         // 
         // filtertb
         // 
         this.filtertb.Name = "filtertb";
         this.filtertb.TextBox.MinimumSize = new System.Drawing.Size(100, 0); // Mono lays a ToolStripTextBox out 0 wide
         this.filtertb.Size = new System.Drawing.Size(100, 25);
         this.filtertb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filtertb_KeyDown);
         // 
         // toolStripSeparator2
         // 
         this.toolStripSeparator2.Name = "toolStripSeparator2";
         this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
         // 
         // toolStripButton1
         // 
         this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
         this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.toolStripButton1.Name = "toolStripButton1";
         this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
         this.toolStripButton1.Text = "Apply";
         this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
         // 
         // TypesLV
         // 
         this.TypesLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
         this.TypesLV.Dock = System.Windows.Forms.DockStyle.Fill;
         this.TypesLV.FullRowSelect = true;
         this.TypesLV.HideSelection = false;
         this.TypesLV.Location = new System.Drawing.Point(0, 0);
         this.TypesLV.MultiSelect = false;
         this.TypesLV.Name = "TypesLV";
         this.TypesLV.Size = new System.Drawing.Size(229, 385);
         this.TypesLV.TabIndex = 0;
         this.TypesLV.UseCompatibleStateImageBehavior = false;
         this.TypesLV.View = System.Windows.Forms.View.Details;
         this.TypesLV.SelectedIndexChanged += new System.EventHandler(this.TypesLV_SelectedIndexChanged);
         // 
         // columnHeader1
         // 
         this.columnHeader1.Tag = "0";
         this.columnHeader1.Text = "Type";
         this.columnHeader1.Width = 200;
         // 
         // ProgramabilityF
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(775, 432);
         this.Controls.Add(this.splitContainer1);
         this.Controls.Add(this.toolStrip1);
         this.Controls.Add(this.statusStrip1);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "ProgramabilityF";
         this.Text = "Programmability";
         this.Load += new System.EventHandler(this.ProgramabilityF_Load);
         this.statusStrip1.ResumeLayout(false);
         this.statusStrip1.PerformLayout();
         this.toolStrip1.ResumeLayout(false);
         this.toolStrip1.PerformLayout();
         this.splitContainer1.Panel1.ResumeLayout(false);
         this.splitContainer1.Panel2.ResumeLayout(false);
         this.splitContainer1.ResumeLayout(false);
         this.tabControl1.ResumeLayout(false);
         this.tabPage2.ResumeLayout(false);
         this.tabPage2.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.InfoGV)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
	#endregion

	}
}
