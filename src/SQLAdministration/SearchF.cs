/*
 * A search window that finds fields, data types, tables, databases, database objects of a chosen
 * kind, or object comments, and lists each match as a row in ResultLV. The search text and the
 * entry picked in TypeCB decide which Find method runs. Pressing Enter or the search button only
 * starts SearchTimer, and its tick clears ResultLV and calls the matching method. Every Find
 * method except FindDatabase reads the server, credentials and selected databases from dbListCTL;
 * FindDatabase instead walks every server in Program.FullServerList. The context-menu handlers
 * read the selected or full rows back by column position, either to open other windows for a hit
 * or to copy rows to the clipboard.
 */
namespace SQLAdministration
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using SQLHelper;

    public partial class SearchF : Form
    {
        /// <summary>
        /// Labels shown in TypeCB; an entry's position is what every handler switches on, so 0 to 3
        /// are the fixed searches (Field, Datatype, Table, Database) and 4 onward go to FindType.
        /// Both arrays hold 29 entries, and inserting or reordering one means changing fItemType
        /// and each hard-coded index check in this file.
        /// </summary>
        private string[] fItems = new string[] { "Field", 
            "Datatype", 
            "Table" , 
            "Database", 
            "Type - Aggregate function (CLR)",
            "Type - CHECK constraint",
            "Type - DEFAULT (constraint or stand-alone)",
            "Type - FOREIGN KEY constraint",
            "Type - PRIMARY KEY constraint",
            "Type - SQL stored procedure",
            "Type - Assembly (CLR) stored procedure",
            "Type - SQL scalar function",
            "Type - Assembly (CLR) scalar function",
            "Type - Assembly (CLR) table-valued function",
            "Type - Rule (old-style, stand-alone)",
            "Type - Replication-filter-procedure",
            "Type - System base table",
            "Type - Synonym",
            "Type - Service queue",
            "Type - Assembly (CLR) DML trigger",
            "Type - SQL DML trigger",
            "Type - SQL inline table-valued function",
            "Type - SQL table-valued-function",
            "Type - Table (user-defined)",
            "Type - UNIQUE constraint",
            "Type - View",
            "Type - Extended stored procedure",
            "Type - Internal table",
            "Comments"
        };

        /// <summary>
        /// Parallel to fItems: entry i is the object-type code passed to
        /// DatabaseHelper.GetProgrammabilityInfo for label i. The first four are empty because
        /// those searches never use a code, and "1" marks the Comments entry, which FindType treats
        /// as a text search in comments.
        /// </summary>
        private string[] fItemType = new string[] { "", "", "", "", 
            "AF",
            "C",
            "D",
            "F",
            "PK",
            "P",
            "PC",
            "FN",
            "FS",
            "FT",
            "R",
            "RF",
            "S",
            "SN",
            "SQ",
            "TA",
            "TR",
            "IF",
            "TF",
            "U",
            "UQ",
            "V",
            "X",
            "IT",
            "1"
        };
        
           
        public SearchF()
        {
            // Builds the designer layout, whose TypeCB list has only four entries; SearchF_Load
            // later replaces it with the full fItems list.
            this.InitializeComponent();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Does not search directly: it arms SearchTimer, and SearchTimer_Tick runs the search
            // on the next tick, so the click handler returns at once.
            this.SearchTimer.Enabled = true;

        }

        private void FindField()
        {
            // Nothing is shown, and ResultLV stays without columns, unless dbListCTL names a
            // server and at least one database is selected there.
            if (this.dbListCTL.server.Length > 0)
            {
                if (this.dbListCTL.DatabaselistView().SelectedItems.Count > 0)
                {
                    // Column order must match the order sub-items are added below, because the
                    // copy handlers read SubItems by column index.
                    ColumnHeader lColumnHeader = this.ResultLV.Columns.Add("Server");
                    lColumnHeader.Width = 100;
                    lColumnHeader = this.ResultLV.Columns.Add("Database");
                    lColumnHeader.Width = 100;
                    lColumnHeader = this.ResultLV.Columns.Add("Table");
                    lColumnHeader.Width = 150;
                    lColumnHeader = this.ResultLV.Columns.Add("Field");
                    lColumnHeader.Width = 200;
                    lColumnHeader = this.ResultLV.Columns.Add("Datatype");
                    lColumnHeader.Width = 150;

                    ArrayList lFieldinfoItems;
                    ListViewItem lItem;

                    foreach (ListViewItem lDatabaseItem in this.dbListCTL.DatabaselistView().SelectedItems)
                    {
                        // The search text goes to the helper, so matching is done there rather
                        // than here; a null result skips that database without adding rows.
                        lFieldinfoItems = DatabaseHelper.GetFieldinfo(this.dbListCTL.server, this.dbListCTL.dbUser, this.dbListCTL.dbPassword, lDatabaseItem.SubItems[0].Text, this.SearchTB.Text);
                        if (lFieldinfoItems != null)
                        {
                            foreach (FieldInformation lFI in lFieldinfoItems)
                            {
                                lItem = this.ResultLV.Items.Add(dbListCTL.server);
                                // The database name is the first sub-item of the selected row in
                                // dbListCTL's database list.
                                lItem.SubItems.Add(lDatabaseItem.SubItems[0].Text);
                                lItem.SubItems.Add(lFI.TableName);
                                lItem.SubItems.Add(lFI.FieldName);
                                lItem.SubItems.Add(lFI.DataType);
                            }
                        }
                    }
                }
            }
        }

        private void FindDatatype()
        {
            // Same layout and guards as FindField; the only difference is that GetFieldTypeinfo
            // matches the search text against data types.
            if (this.dbListCTL.server.Length > 0)
            {
                if (this.dbListCTL.DatabaselistView().SelectedItems.Count > 0)
                {
                    ColumnHeader lColumnHeader = this.ResultLV.Columns.Add("Server");
                    lColumnHeader.Width = 100;
                    lColumnHeader = this.ResultLV.Columns.Add("Database");
                    lColumnHeader.Width = 100;
                    lColumnHeader = this.ResultLV.Columns.Add("Table");
                    lColumnHeader.Width = 150;
                    lColumnHeader = this.ResultLV.Columns.Add("Field");
                    lColumnHeader.Width = 200;
                    lColumnHeader = this.ResultLV.Columns.Add("Datatype");
                    lColumnHeader.Width = 150;

                    ArrayList lFieldinfoItems;
                    ListViewItem lItem;

                    foreach (ListViewItem lDatabaseItem in this.dbListCTL.DatabaselistView().SelectedItems)
                    {
                        lFieldinfoItems = DatabaseHelper.GetFieldTypeinfo(this.dbListCTL.server, this.dbListCTL.dbUser, this.dbListCTL.dbPassword, lDatabaseItem.SubItems[0].Text, this.SearchTB.Text);
                        if (lFieldinfoItems != null)
                        {
                            foreach (FieldInformation lFI in lFieldinfoItems)
                            {
                                lItem = this.ResultLV.Items.Add(dbListCTL.server);
                                lItem.SubItems.Add(lDatabaseItem.SubItems[0].Text);
                                lItem.SubItems.Add(lFI.TableName);
                                lItem.SubItems.Add(lFI.FieldName);
                                lItem.SubItems.Add(lFI.DataType);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// aindex is the position of the selected TypeCB text in fItems; the bounds check makes an
        /// unmatched selection (IndexOf gives -1) do nothing.
        /// </summary>
        private void FindType(int aindex)
        {
            List<ProgrammabilityInfo> lItemInfo = null;

            if (aindex < 0 || aindex >= this.fItemType.Length)
                return;

            string lType = this.fItemType[aindex];

            if (this.dbListCTL.server.Length > 0)
            {
                if (this.dbListCTL.DatabaselistView().SelectedItems.Count > 0)
                {
                    // Object-kind entries list every object of that code and filter by name here;
                    // the Comments entry ("1") sends the search text to the helper and adds a Type
                    // column.
                    if (lType != "1")
                    {
                        ColumnHeader lColumnHeader = this.ResultLV.Columns.Add("Server");
                        lColumnHeader.Width = 100;
                        lColumnHeader = this.ResultLV.Columns.Add("Database");
                        lColumnHeader.Width = 100;
                        lColumnHeader = this.ResultLV.Columns.Add("Name");
                        lColumnHeader.Width = 200;
                        lColumnHeader = this.ResultLV.Columns.Add("Id");
                        lColumnHeader.Width = 150;

                        foreach (ListViewItem lDatabaseItem in this.dbListCTL.DatabaselistView().SelectedItems)
                        {
                            // All objects of the chosen kind are fetched for each database, then
                            // filtered client-side below.
                            lItemInfo = DatabaseHelper.GetProgrammabilityInfo(this.dbListCTL.server, this.dbListCTL.dbUser, this.dbListCTL.dbPassword, lDatabaseItem.SubItems[0].Text, lType);
                            if (lItemInfo != null)
                            {
                                ListViewItem lItem;
                                foreach (ProgrammabilityInfo lViewInfo in lItemInfo)
                                {
                                    // Case-insensitive substring match, so an empty search text
                                    // keeps every object; for example "ord" matches "Get_ORDERS".
                                    if (lViewInfo.Name.ToUpper().Contains(this.SearchTB.Text.ToUpper()))
                                    {
                                        lItem = this.ResultLV.Items.Add(dbListCTL.server);
                                        lItem.SubItems.Add(lDatabaseItem.SubItems[0].Text);
                                        lItem.SubItems.Add(lViewInfo.Name);
                                        lItem.SubItems.Add(lViewInfo.Id.ToString());
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        ColumnHeader lColumnHeader = this.ResultLV.Columns.Add("Server");
                        lColumnHeader.Width = 100;
                        lColumnHeader = this.ResultLV.Columns.Add("Database");
                        lColumnHeader.Width = 100;
                        lColumnHeader = this.ResultLV.Columns.Add("Type");
                        lColumnHeader.Width = 150;
                        lColumnHeader = this.ResultLV.Columns.Add("Name");
                        lColumnHeader.Width = 200;
                        lColumnHeader = this.ResultLV.Columns.Add("Id");
                        lColumnHeader.Width = 150;


                        foreach (ListViewItem lDatabaseItem in this.dbListCTL.DatabaselistView().SelectedItems)
                        {
                            // Here the search text is matched by the helper, and each returned row
                            // carries its own object-type code.
                            lItemInfo = DatabaseHelper.GetProgrammabilityInfoComments(this.dbListCTL.server, this.dbListCTL.dbUser, this.dbListCTL.dbPassword, lDatabaseItem.SubItems[0].Text, this.SearchTB.Text);
                            if (lItemInfo != null)
                            {
                                ListViewItem lItem;
                                foreach (ProgrammabilityInfo lViewInfo in lItemInfo)
                                {
                                    lItem = this.ResultLV.Items.Add(dbListCTL.server);
                                    lItem.SubItems.Add(lDatabaseItem.SubItems[0].Text);
                                    // Turns the row's type code back into its fItems label by
                                    // scanning fItemType case-insensitively; e.g. "v" matches "V"
                                    // and gives "Type - View". A later match overwrites an earlier
                                    // one, and a code with no match leaves the Type column empty.
                                    int j = 0;
                                    string type = "";
                                    foreach (string lItemtype in this.fItemType)
                                    {
                                        if (lItemtype.ToUpper().Equals(lViewInfo.Type.ToUpper()))
                                            type = fItems[j];
                                        j++;
                                    }
                                    lItem.SubItems.Add(type);
                                    lItem.SubItems.Add(lViewInfo.Name);
                                    lItem.SubItems.Add(lViewInfo.Id.ToString());
                                }
                            }
                        }
                    }
                }
            }
        }
        private void FindTable()
        {
            // Same guard as the other per-database searches: a server and at least one selected
            // database are needed.
            if (this.dbListCTL.server.Length > 0)
            {
                if (this.dbListCTL.DatabaselistView().SelectedItems.Count > 0)
                {
                    ColumnHeader lColumnHeader = this.ResultLV.Columns.Add("Server");
                    lColumnHeader.Width = 150;
                    lColumnHeader = this.ResultLV.Columns.Add("Database");
                    lColumnHeader.Width = 150;
                    lColumnHeader = this.ResultLV.Columns.Add("Table");
                    lColumnHeader.Width = 150;

                    string[] lItems;
                    ListViewItem lItem;
                    foreach (ListViewItem lDatabaseItem in this.dbListCTL.DatabaselistView().SelectedItems)
                    {
                        // Fetches every table name and filters with a case-insensitive substring
                        // test, so an empty search lists all tables.
                        lItems = DatabaseHelper.GetTables(this.dbListCTL.server, this.dbListCTL.dbUser, this.dbListCTL.dbPassword, lDatabaseItem.SubItems[0].Text);
                        if (lItems != null)
                        {
                            foreach (string lTable in lItems)
                            {
                                if (lTable.ToUpper().Contains(this.SearchTB.Text.ToUpper()))
                                {
                                    lItem = this.ResultLV.Items.Add(dbListCTL.server);
                                    lItem.SubItems.Add(lDatabaseItem.SubItems[0].Text);
                                    lItem.SubItems.Add(lTable);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other searches it ignores dbListCTL's server and selection and has no guard,
        /// so the columns are always added even if no server list is available.
        /// </summary>
        private void FindDatabase()
        {
            ColumnHeader lColumnHeader = this.ResultLV.Columns.Add("Server");
            lColumnHeader.Width = 150;
            lColumnHeader = this.ResultLV.Columns.Add("Database");
            lColumnHeader.Width = 150;

            List<ServerItem> lServers = Program.FullServerList.Servers;
            if (lServers != null)
            {
                string[] lItems;
                ListViewItem lItem;
                foreach (ServerItem lServer in lServers)
                {
                    // Each server is queried with its own stored username and password; a null
                    // list from one server only skips that server.
                    lItems = DatabaseHelper.Databases(lServer.Server, lServer.Username, lServer.Password);
                    if (lItems != null)
                    {
                        foreach (string lDatabase in lItems)
                        {
                            if (lDatabase.ToUpper().Contains(this.SearchTB.Text.ToUpper()))
                            {
                                lItem = this.ResultLV.Items.Add(lServer.Server);
                                lItem.SubItems.Add(lDatabase);
                            }
                        }
                    }
                }
            }
        }

        private void SearchF_Load(object sender, EventArgs e)
        {
            // Replaces the designer's four-entry list so TypeCB positions line up with fItems and
            // fItemType.
            this.TypeCB.Items.Clear();
            foreach (string lItem in this.fItems)
                this.TypeCB.Items.Add(lItem);
        }

        private void TypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears old rows and columns so a result grid from another search kind never stays
            // under the new headers.
            this.ResultLV.Items.Clear();
            this.ResultLV.Columns.Clear();
            ArrayList lItems = new ArrayList();
            lItems.AddRange(this.fItems);
            // The Database search spans all known servers, so the database picker is hidden for it
            // and shown for every other entry, including when the text is not in fItems (index
            // -1).
            if (lItems.IndexOf(this.TypeCB.Text) == 3)
            {
                this.DBPNL.Visible = false;
                this.dbListCTL.Visible = false;
                this.dbListCTLSplit.Visible = false;

            }
            else
            {
                this.DBPNL.Visible = true;
                this.dbListCTL.Visible = true;
                this.dbListCTLSplit.Visible = true;

            }
        }

        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the timer fire just once per search request; DoEvents then
            // lets the window repaint before the blocking database calls start.
            this.SearchTimer.Enabled = false;
            Application.DoEvents();
            this.ResultLV.Items.Clear();
            this.ResultLV.Columns.Clear();
            ArrayList lItems = new ArrayList();
            lItems.AddRange(this.fItems);
            // IndexOf on the combo text selects the search; text not in fItems gives -1, which
            // reaches FindType and is rejected by its bounds check.
            switch (lItems.IndexOf(this.TypeCB.Text))
            {
                case 0:
                    FindField();
                    break;
                case 1:
                    FindDatatype();
                    break;
                case 2:
                    FindTable();
                    break;
                case 3:
                    FindDatabase();
                    break;
                default:
                    FindType(lItems.IndexOf(this.TypeCB.Text));
                    break;
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Only stops a search whose tick has not fired yet; once a Find method is running it
            // is not interrupted.
            this.SearchTimer.Enabled = false;
        }

        private void SearchTB_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box behaves like the search button.
            if (e.KeyCode == Keys.Return)
                this.toolStripButton1_Click(sender, e);
        }

        private void tableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only when exactly one row is selected, so the loop runs once.
            if (this.ResultLV.SelectedItems.Count == 1)
            {
                foreach (ListViewItem lItem in this.ResultLV.SelectedItems)
                {
                    // The new window shares this form's MDI parent, so it opens as a sibling
                    // inside the same main window.
                    TablesF lTables = new TablesF();
                    lTables.MdiParent = this.MdiParent;
                    lTables.Text = "Tables";
                    lTables.Server = lItem.SubItems[0].Text;
                    lTables.Database = lItem.SubItems[1].Text;
                    ArrayList lItems = new ArrayList();
                    lItems.AddRange(this.fItems);
                    int index = lItems.IndexOf(this.TypeCB.Text);
                    // Column 2 holds a table name only for Field, Datatype and Table results; for
                    // object kinds it is a name and for Comments a type label, and Database
                    // results have no column 2, so the table is left unset then.
                    if (index == 0 || index == 1 || index == 2){
                        lTables.Table = lItem.SubItems[2].Text;
                    }
                    lTables.Show();
                }                
            }
        }

        private void sQLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ResultLV.SelectedItems.Count == 1)
            {
                foreach (ListViewItem lItem in this.ResultLV.SelectedItems)
                {
                    SQLF lSQLF = new SQLF();
                    lSQLF.MdiParent = this.MdiParent;
                    lSQLF.Text = "SQL";
                    lSQLF.Server = lItem.SubItems[0].Text;
                    lSQLF.Database = lItem.SubItems[1].Text;
                    ArrayList lItems = new ArrayList();
                    lItems.AddRange(this.fItems);
                    int index = lItems.IndexOf(this.TypeCB.Text);
                    if (index == 0 || index == 1 || index == 2)
                    {
                        // The "where 1=0" clause returns no rows, so running the query shows only
                        // the table's columns.
                        lSQLF.SQL = "Select * from " + lItem.SubItems[2].Text + "\r\nwhere 1=0";
                    }
                    lSQLF.Show();
                }
            }
        }

        /// <summary>
        /// Copies the selected rows with a comma after every value, including the last, and CRLF
        /// after each row, with no header line; e.g. one row "srv","db" gives "srv,db,\r\n". Bound
        /// to Ctrl+C in the designer.
        /// </summary>
        private void kopierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ResultLV.SelectedItems.Count > 0)
            {
                string lKopi = "";
                foreach(ListViewItem lItem in this.ResultLV.SelectedItems){
                    foreach (ColumnHeader lColumn in this.ResultLV.Columns)
                        lKopi = lKopi + lItem.SubItems[lColumn.Index].Text + ",";
                    lKopi += "\r\n"; 
                }
                Clipboard.SetText(lKopi);
            }
        }

        /// <summary>
        /// No-op: every menu entry stays enabled, and each handler checks the selection itself.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Despite its name this copies the whole result, comma-separated: one header line of
        /// column titles, then every row, each value followed by a comma and each line by CRLF.
        /// Bound to Ctrl+Shift+C.
        /// </summary>
        private void copyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.ResultLV.Items.Count > 0)
            {
                string lKopi = "";
                foreach (ColumnHeader lColumn in this.ResultLV.Columns)
                {
                    lKopi = lKopi + lColumn.Text + ",";
                }
                lKopi += "\r\n"; 
                foreach (ListViewItem lItem in this.ResultLV.Items)
                {
                    foreach (ColumnHeader lColumn in this.ResultLV.Columns)
                    {
                        lKopi = lKopi + lItem.SubItems[lColumn.Index].Text + ",";
                    }
                    lKopi += "\r\n"; 
                }
                Clipboard.SetText(lKopi);
            }
  
        }

        /// <summary>
        /// Same output as copyToolStripMenuItem1_Click but with a tab after each value; the name
        /// says Comma while the code writes tabs. Bound to Ctrl+Shift+T.
        /// </summary>
        private void copyFullResultsetCommaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ResultLV.Items.Count > 0)
            {
                string lKopi = "";
                foreach (ColumnHeader lColumn in this.ResultLV.Columns)
                {
                    lKopi = lKopi + lColumn.Text + "\t";
                }
                lKopi += "\r\n"; 
                foreach (ListViewItem lItem in this.ResultLV.Items)
                {
                    foreach (ColumnHeader lColumn in this.ResultLV.Columns)
                    {
                        lKopi = lKopi + lItem.SubItems[lColumn.Index].Text + "\t";
                    }
                    lKopi += "\r\n"; 
                }
                Clipboard.SetText(lKopi);
            }
        }

        private void programmabilityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ResultLV.SelectedItems.Count == 1)
            {
                foreach (ListViewItem lItem in this.ResultLV.SelectedItems)
                {
                    ProgramabilityF lProgramabilityF = new ProgramabilityF();
                    lProgramabilityF.MdiParent = this.MdiParent;
                    lProgramabilityF.Text = "Programmability";
                    lProgramabilityF.Server = lItem.SubItems[0].Text;
                    lProgramabilityF.Database = lItem.SubItems[1].Text;
                    ArrayList lItems = new ArrayList();
                    lItems.AddRange(this.fItems);
                    int index = lItems.IndexOf(this.TypeCB.Text);
                    // Object type and name are passed only for the object-kind and Comments
                    // searches (index 4 or more); for the first four searches only server and
                    // database are set.
                    if (index >= 4)
                    {
                        // Comments rows have columns Server, Database, Type, Name, Id, so type and
                        // name sit at 2 and 3; object-kind rows lack the Type column, so the type
                        // is the combo text and the name is at 2.
                        if (this.TypeCB.Text.Equals("Comments"))
                        {
                            lProgramabilityF.Type = lItem.SubItems[2].Text;
                            lProgramabilityF.TypeName = lItem.SubItems[3].Text;
                        }
                        else
                        {
                            lProgramabilityF.Type = this.TypeCB.Text;
                            lProgramabilityF.TypeName = lItem.SubItems[2].Text;
                        }
                    }
                    lProgramabilityF.Show();
                }
            }
        }




    }
}
