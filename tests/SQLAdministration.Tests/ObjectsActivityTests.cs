/*
 * Drives the Tables, Programmability, Search and User activity windows against two databases that
 * the first test instance builds and all later ones reuse. Open<T> sets each window's Server and
 * Database through reflection and shows it under a main window kept in fMain; Dispose frees that
 * window and restores Program.FullServerList after each test. Tests read private controls by name,
 * select items or invoke private handlers, and compare what the windows show as flattened text
 * from Texts or Search. Open(string, bool) gives raw connections, and turning pooling off lets a
 * test own one server session, find its spid and watch it in the User activity window.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using SQLAdministration;
using Xunit;

namespace SQLAdministration.Tests
{
    // Tables, Programmability, Search and User activity through their windows.
    [Collection("standin")]
    public class ObjectsActivityTests : IDisposable
    {
        /// <summary>
        /// Objects are created in this database and in a second one whose name adds "2", so
        /// database filters can be tested.
        /// </summary>
        const string Db = "ObjActDb";
        /// <summary>
        /// xUnit constructs the class once per test; this static flag keeps CREATE DATABASE from
        /// running again on an existing database, which would fail.
        /// </summary>
        static bool fCreated = false;
        StandIn fStandIn;
        /// <summary>
        /// Captured when the instance is built, before any window replaces the list, and put back
        /// in Dispose.
        /// </summary>
        DatabaseList fServerList = Program.FullServerList;
        Form fMain;

        public ObjectsActivityTests(StandIn aStandIn)
        {
            fStandIn = aStandIn;
            if (!fCreated)
            {
                Run("master", "CREATE DATABASE " + Db);
                Run(Db, "CREATE TABLE Customer (CustomerId int NOT NULL, CustomerName varchar(40) NULL)");
                Run(Db, "CREATE TABLE Orders (OrderId int NOT NULL, OrderCustomer int NULL)");
                Run(Db, "CREATE VIEW CustomerView AS SELECT CustomerId, CustomerName FROM Customer");
                // The comment word in the trigger body is what the Comments search looks for, and
                // the trigger's text is later checked to end with it.
                Run(Db, "CREATE TRIGGER OrdersIns ON Orders FOR INSERT AS UPDATE Customer SET CustomerName = 'x' WHERE CustomerId = 0 /* auditmarker */");
                Run(Db, "INSERT INTO Customer (CustomerId, CustomerName) VALUES (1, 'Ann')");
                // Two orders for customer 1 in one batch give the Orders data "1,7,1;2,8,1;".
                Run(Db, "INSERT INTO Orders (OrderId, OrderCustomer) VALUES (7, 1) INSERT INTO Orders (OrderId, OrderCustomer) VALUES (8, 1)");
                Run(Db, "CREATE FUNCTION CustomerCount() RETURNS int AS BEGIN RETURN (SELECT count(*) FROM Customer) END");
                // The trailing "-- orders" comment is part of the function's stored text, which
                // the Programmability test compares in full.
                Run(Db, "CREATE FUNCTION OrderCount() RETURNS int AS BEGIN RETURN (SELECT count(*) FROM Orders) END -- orders");
                Run("master", "CREATE DATABASE " + Db + "2");
                Run(Db + "2", "CREATE VIEW CustomerList AS SELECT 1 AS One");
                Run(Db + "2", "CREATE VIEW OrderList AS SELECT 2 AS Two");
                fCreated = true;
            }
        }

        private SqlConnection Open(string aDatabase, bool aPooling)
        {
            SqlConnection lConn = new SqlConnection(ProgSettings.GetConnectionString(fStandIn.Server, aDatabase, StandIn.User, StandIn.Password)
                + (aPooling ? "" : ";Pooling=false"));
            lConn.Open();
            return lConn;
        }

        private object Run(SqlConnection aConn, string aSQL)
        {
            // ExecuteScalar gives the first column of the first row, or null when there is no row.
            using (SqlCommand lCmd = new SqlCommand(aSQL, aConn))
                return lCmd.ExecuteScalar();
        }

        private void Run(string aDatabase, string aSQL)
        {
            using (SqlConnection lConn = Open(aDatabase, true))
                Run(lConn, aSQL);
        }

        private static T Field<T>(object aObject, string aName)
        {
            return (T)aObject.GetType().GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aObject);
        }

        // - A window on the stand-in (the only server of the list) and the database, in an MDI main window, as MainForm opens it
        private T Open<T>(T aForm) where T : Form
        {
            fMain = fStandIn.MainWindow();
            aForm.MdiParent = fMain;
            // Server and Database are set by name through reflection, so any window given here
            // must have public properties with these names.
            aForm.GetType().GetProperty("Server").SetValue(aForm, fStandIn.Server);
            aForm.GetType().GetProperty("Database").SetValue(aForm, Db);
            aForm.Show();
            return aForm;
        }

        public void Dispose()
        {
            if (fMain != null)
                fMain.Dispose();
            Program.FullServerList = fServerList;
        }

        /// <summary>
        /// Flattens a list view: each row's texts, starting with the item text, are joined with ','
        /// and ended with ';'; a Customer field row becomes "CustomerId,int,int,4;".
        /// </summary>
        private static string Texts(ListView aList)
        {
            string lResult = "";
            foreach (ListViewItem r in aList.Items)
                foreach (ListViewItem.ListViewSubItem c in r.SubItems)
                    lResult += c.Text + (c == r.SubItems[r.SubItems.Count - 1] ? ";" : ",");
            return lResult;
        }

        [Fact]
        public void TablesShowFieldsTriggersAndDataOfEachTableInTurn()
        {
            TablesF lForm = Open(new TablesF());
            ListView lTables = Field<ListView>(lForm, "TablesLV");
            ListView lFields = Field<ListView>(lForm, "FieldsLV");
            ListView lData = Field<ListView>(Field<SQLResult>(lForm, "DataResult"), "ResultLV");
            Assert.Equal("Customer;Orders;", Texts(lTables));

            lTables.Items[0].Selected = true;
            Assert.Equal("CustomerId,int,int,4;CustomerName,varchar,varchar,40;", Texts(lFields));
            Assert.Empty(Field<ListView>(lForm, "TriggersLV").Items);
            TabControl lTabs = Field<TabControl>(lForm, "tabControl1");
            lTabs.SelectedTab = Field<TabPage>(lForm, "Datatab");
            // The first data column is a row number, so Customer's single row reads "1,1,Ann".
            Assert.Equal("1,1,Ann;", Texts(lData));

            // - The second table shows only its own rows, again after Fields > Data, and its trigger with its text
            lTables.Items[0].Selected = false;
            lTables.Items[1].Selected = true;
            Assert.Equal("1,7,1;2,8,1;", Texts(lData));
            // Going back to the first tab and then to Data again must show the same Orders rows
            // and not those of the earlier table.
            lTabs.SelectedIndex = 0;
            lTabs.SelectedTab = Field<TabPage>(lForm, "Datatab");
            Assert.Equal("1,7,1;2,8,1;", Texts(lData));
            ListView lTriggers = Field<ListView>(lForm, "TriggersLV");
            Assert.Equal("OrdersIns;", Texts(lTriggers));
            lTabs.SelectedTab = Field<TabPage>(lForm, "Triggerstab");
            lTriggers.Items[0].Selected = true;
            Assert.EndsWith("WHERE CustomerId = 0 /* auditmarker */", Field<TextBox>(lForm, "triggertb").Text);

            // - Refresh lists the tables again and no table's fields or triggers
            Field<ToolStripButton>(lForm, "Refreshbtn").PerformClick();
            Assert.Equal("Customer;Orders;", Texts(lTables));
            Assert.Empty(lFields.Items);
            Assert.Empty(lTriggers.Items);
            Assert.Equal("", Field<TextBox>(lForm, "triggertb").Text);

            // - A click on a column header of the data sorts by it: decimals less than one apart
            Run(Db, "CREATE TABLE Prices (Price decimal(5,2) NULL) INSERT INTO Prices VALUES (1.4) INSERT INTO Prices VALUES (1.2) INSERT INTO Prices VALUES (1.3)");
            Field<ToolStripButton>(lForm, "Refreshbtn").PerformClick();
            // After Refresh, Prices is the third table, after Customer and Orders.
            lTables.Items[2].Selected = true;
            lTabs.SelectedTab = Field<TabPage>(lForm, "Datatab");
            // The private ColumnClick handler of the result control is invoked directly for column
            // 1, the Price column.
            typeof(SQLResult).GetMethod("ResultLV_ColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Field<SQLResult>(lForm, "DataResult"), new object[] { lData, new ColumnClickEventArgs(1) });
            Assert.Equal("2,1.2;3,1.3;1,1.4;", Texts(lData));
        }

        [Fact]
        public void ProgrammabilityListsFunctionsAndShowsTheTextOfEachClickedObject()
        {
            ProgramabilityF lForm = Open(new ProgramabilityF());
            foreach (ListViewItem c in Field<ListView>(lForm, "TypesLV").Items)
                c.Selected = c.Text == "Functions";
            DataGridView lObjects = Field<DataGridView>(lForm, "InfoGV");
            TextBox lText = Field<TextBox>(lForm, "desctb");
            // Only the two functions of the database are listed; the view and the trigger are not.
            Assert.Equal(2, lObjects.Rows.Count);
            Assert.Equal(new object[] { "CustomerCount", "OrderCount" }, new object[] { lObjects.Rows[0].Cells[0].Value, lObjects.Rows[1].Cells[0].Value });

            // - A click on the object the list starts on (no cell entered) shows its text; entering another shows that one's
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lObjects, new object[] { new DataGridViewCellEventArgs(0, 0) });
            Assert.Equal("CREATE FUNCTION CustomerCount() RETURNS int AS BEGIN RETURN (SELECT count(*) FROM Customer) END", lText.Text);
            // - A click on a column header (.NET Framework's CellClick with row -1) shows nothing else
            lForm.GetType().GetMethod("InfoGV_CellEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lForm, new object[] { lObjects, new DataGridViewCellEventArgs(0, -1) });
            Assert.Equal("CREATE FUNCTION CustomerCount() RETURNS int AS BEGIN RETURN (SELECT count(*) FROM Customer) END", lText.Text);
            // Setting CurrentCell raises CellEnter for the second row, which loads that function's
            // text.
            lObjects.CurrentCell = lObjects.Rows[1].Cells[0];
            Assert.Equal("CREATE FUNCTION OrderCount() RETURNS int AS BEGIN RETURN (SELECT count(*) FROM Orders) END -- orders", lText.Text);
        }

        // - Searches as the user does: type, text, the search button; the result list once the search timer has run,
        //   each row without its server and id
        private static string Search(SearchF aForm, string aType, string aText)
        {
            Field<ComboBox>(aForm, "TypeCB").SelectedItem = aType;
            Field<TextBox>(aForm, "SearchTB").Text = aText;
            Field<ToolStripButton>(aForm, "toolStripButton1").PerformClick();
            // The search finishes on SearchTimer ticks, which only run while messages are
            // processed, so DoEvents is called until the timer stops.
            while (Field<Timer>(aForm, "SearchTimer").Enabled)
                Application.DoEvents();
            string lResult = "";
            foreach (ListViewItem r in Field<ListView>(aForm, "ResultLV").Items)
                for (int i = 1; i < r.SubItems.Count - 1; i++)
                    lResult += r.SubItems[i].Text + (i < r.SubItems.Count - 2 ? "," : ";");
            return lResult;
        }

        [Fact]
        public void SearchFindsByPartOfANameAndByAWordInATrailingCommentInTheChosenDatabases()
        {
            // - The Search window as MainForm opens it; the stand-in chosen in its server list and two of its databases
            fMain = fStandIn.MainWindow();
            SearchF lForm = new SearchF();
            lForm.MdiParent = fMain;
            lForm.Text = "Search";
            lForm.Show();
            DBListCTL lList = Field<DBListCTL>(lForm, "dbListCTL");
            Field<ToolStripComboBox>(lList, "ServerCB").SelectedIndex = 0;
            foreach (ListViewItem c in lList.DatabaselistView().Items)
                c.Selected = c.Text.StartsWith(Db);

            // "tomer" matches CustomerView and CustomerList but not OrderList, and each match is
            // listed with its own database.
            Assert.Equal(Db + ",CustomerView;" + Db + "2,CustomerList;", Search(lForm, "Type - View", "tomer"));
            Assert.Equal(Db + ",Customer,CustomerName;", Search(lForm, "Field", "tomerNa"));
            Assert.Equal(Db + ",Type - SQL DML trigger,OrdersIns;", Search(lForm, "Comments", "auditmarker"));
        }

        // - User activity on the database (or "(All)"): the connection's row, its current SQL once selected
        private ListViewItem Listed(UserActivityF aForm, int aSpid)
        {
            // Sub-item 5 holds the spid and sub-item 4 the database; null means the connection is
            // not listed under the current filter.
            foreach (ListViewItem c in Field<ListView>(aForm, "UserLV").Items)
                if (c.SubItems[5].Text == aSpid.ToString())
                    return c;
            return null;
        }

        [Fact]
        public void AConnectionIsListedUnderItsDatabaseAndAllWithItsCurrentSQL()
        {
            using (SqlConnection lConn = Open(Db, false))
            {
                int lSpid = System.Convert.ToInt32(Run(lConn, "select @@spid"));
                // A statement is run on the session first so that its SQL can be shown as the
                // connection's current SQL.
                Run(lConn, "select count(*) from Customer");

                UserActivityF lForm = Open(new UserActivityF());
                ListViewItem lItem = Listed(lForm, lSpid);
                Assert.Equal(Db, lItem.SubItems[4].Text);
                lItem.Selected = true;
                Assert.Equal("select count(*) from Customer", Field<TextBox>(lForm, "sqltb").Text);

                ToolStripComboBox lDatabases = Field<ToolStripComboBox>(lForm, "DBCB");
                lDatabases.Text = "(All)";
                Field<ToolStripButton>(lForm, "Refreshbtn").PerformClick();
                Assert.NotNull(Listed(lForm, lSpid));
                // The connection is in ObjActDb, so it appears under "(All)" and disappears when
                // the filter is master.
                lDatabases.Text = "master";
                Field<ToolStripButton>(lForm, "Refreshbtn").PerformClick();
                Assert.Null(Listed(lForm, lSpid));
            }
        }

        [Fact]
        public void KillEndsTheConnection()
        {
            ProgSettings.CheckUserFile(); // the program's start: usersql.xml holds the Kill SQL
            using (SqlConnection lConn = Open(Db, false))
            {
                int lSpid = System.Convert.ToInt32(Run(lConn, "select @@spid"));
                UserActivityF lForm = Open(new UserActivityF());
                Listed(lForm, lSpid).Selected = true;

                // - Kill asks first: answered Yes, the list is refreshed without the connection
                string lAsked = null;
                // The confirmation is modal, so this UI-thread timer finds it by title while
                // PerformClick is blocked and answers Yes.
                Timer lTimer = new Timer();
                lTimer.Tick += delegate
                {
                    foreach (Form c in Application.OpenForms)
                        if (c.Text == "Kill process")
                        {
                            lAsked = c.Text;
                            c.DialogResult = DialogResult.Yes;
                            return;
                        }
                };
                lTimer.Start();
                Field<ToolStripMenuItem>(lForm, "killToolStripMenuItem").PerformClick();
                lTimer.Stop();
                Assert.Equal("Kill process", lAsked);
                Assert.Null(Listed(lForm, lSpid));
                // Once the session is killed, the next command on the client connection throws.
                Assert.ThrowsAny<System.Exception>(() => Run(lConn, "select 1"));
            }
        }
    }
}
