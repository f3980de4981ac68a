/*
 * Checks the database maintenance window and the database copy against a live SQL Server taken
 * from the shared StandIn fixture. CreateDatabase builds a database with a fixed-size data file
 * and log and a table t whose row count doubles on each pass. Maintenance hosts a DBCleanup window
 * under the fixture's main window and runs a test delegate that clicks toolbar buttons read from
 * private fields. It then returns the window's result list as "action: result;" text and restores
 * Program.FullServerList, which it saved before the window was opened. The copy test copies within
 * one server, then onto a second server process started on a free port that it kills when done.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SQLAdministration;
using SQLHelper;
using Xunit;

namespace SQLAdministration.Tests
{
    // Database maintenance (the DBCleanup window) and Database copy (DatabaseCopyF.CopyDatabase).
    [Collection("standin")]
    public class MaintenanceCopyTests
    {
        /// <summary>
        /// The fixture of the "standin" collection; it supplies the server name, the MDI main
        /// window and the mapping from server paths to local paths.
        /// </summary>
        StandIn fStandIn;

        public MaintenanceCopyTests(StandIn aStandIn)
        {
            fStandIn = aStandIn;
        }

        /// <summary>
        /// Opens a new connection for each statement and disposes it afterwards, so no session
        /// state carries from one statement to the next.
        /// </summary>
        private void Exec(string aServer, string aDatabase, string aSQL)
        {
            using (SqlConnection lConn = DatabaseHelper.CreateConnection(aServer, StandIn.User, StandIn.Password, aDatabase))
                DatabaseHelper.CreateCommand(lConn, aSQL).ExecuteNonQuery();
        }

        /// <summary>
        /// count(*) comes back as int, so the cast holds; the database must already contain table
        /// t.
        /// </summary>
        private int Rows(string aServer, string aDatabase)
        {
            using (SqlConnection lConn = DatabaseHelper.CreateConnection(aServer, StandIn.User, StandIn.Password, aDatabase))
                return (int)DatabaseHelper.CreateCommand(lConn, "select count(*) from t").ExecuteScalar();
        }

        // - A database in C:\MSSQL with a 10 MB data file, a 1 MB log and a table t of 2^aDoublings rows
        private void CreateDatabase(string aName, int aDoublings)
        {
            // The name goes into the SQL unquoted, so it must be a plain identifier; the file
            // paths are on the server's side, which is why tests map them through fStandIn.Local
            // before checking them.
            Exec(fStandIn.Server, "master", "CREATE DATABASE " + aName + " ON (NAME = " + aName + ", FILENAME = 'C:\\MSSQL\\" + aName
                + ".mdf', SIZE = 10MB, FILEGROWTH = 1MB) LOG ON (NAME = " + aName + "_log, FILENAME = 'C:\\MSSQL\\" + aName
                + "_log.ldf', SIZE = 1MB, FILEGROWTH = 10%)");
            Exec(fStandIn.Server, aName, "create table t (id int identity, v varchar(50))");
            Exec(fStandIn.Server, aName, "insert into t (v) values ('row')");
            // Each pass copies every row back into t, so the count goes 1, 2, 4, ... and is
            // 2^aDoublings at the end; 12 doublings give 4096 rows and 5 give 32.
            for (int i = 0; i < aDoublings; i++)
                Exec(fStandIn.Server, aName, "insert into t (v) select v from t");
        }

        /// <summary>
        /// GetField returns null for a name that is not a private instance field, so a wrong name
        /// ends in a NullReferenceException rather than a clear message.
        /// </summary>
        private static T Field<T>(object aObject, string aName)
        {
            return (T)aObject.GetType().GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aObject);
        }

        // - Selects the database in the window's list (reloaded after each action) and clicks the button
        private static void Click(DBCleanup aForm, string aButton, string aDatabase)
        {
            // Every item's selection is set, so only the named database ends up selected; the
            // items are read again on each call because the window rebuilds the list after every
            // action.
            foreach (ListViewItem c in Field<DBListCTL>(aForm, "dbListCTL1").DatabaselistView().Items)
                c.Selected = c.Text == aDatabase;
            // PerformClick runs the button's click handler synchronously, so the action has
            // finished when Click returns.
            Field<ToolStripButton>(aForm, aButton).PerformClick();
        }

        // - The Database maintenance window as MainForm opens it for the stand-in, the only server of the list: aTest on it,
        //   then its results (action: result)
        private string Maintenance(System.Action<DBCleanup> aTest)
        {
            // Saved before MainWindow runs and put back in finally, so later tests see the list as
            // it was.
            DatabaseList lServerList = Program.FullServerList;
            ProgSettings.CheckUserFile();
            Form lMain = fStandIn.MainWindow();
            try
            {
                DBCleanup lForm = new DBCleanup();
                lForm.Server = fStandIn.Server;
                lForm.MdiParent = lMain;
                lForm.Show();
                aTest(lForm);
                string lResults = "";
                // Sub-items 2 and 3 of each result row hold the action and its result; each pair
                // ends in ';', so the expected strings end in one too.
                foreach (ListViewItem c in Field<ListView>(lForm, "ResultLV").Items)
                    lResults += c.SubItems[2].Text + ": " + c.SubItems[3].Text + ";";
                return lResults;
            }
            finally
            {
                // Disposing the MDI parent also disposes the DBCleanup child shown inside it.
                lMain.Dispose();
                Program.FullServerList = lServerList;
            }
        }

        [Fact]
        public void ShrinkTruncateAndRemoveLogChangeTheDatabaseFiles()
        {
            string s = fStandIn.Server, u = StandIn.User, p = StandIn.Password;
            // 4096 rows are enough to grow the log past its 1 MB starting size, which the next
            // assertion checks before any maintenance runs.
            CreateDatabase("mct_maint", 12);
            Assert.True(DatabaseHelper.GetDBSize(s, u, p, "mct_maint", true) > 1);

            // The three results arrive in click order: truncation and shrinking each leave 1 MB of
            // log, and removing the log reports 0.
            Assert.Equal("Truncate log: Log (MB): 1;Shrink: Log (MB): 1;Remove log file: Log (MB): 0;", Maintenance(delegate(DBCleanup lForm)
            {
                Click(lForm, "Truncatebtn", "mct_maint");
                Assert.Equal(1, DatabaseHelper.GetDBSize(s, u, p, "mct_maint", true));
                Click(lForm, "Shrinkbtn", "mct_maint");
                Assert.Equal(1, DatabaseHelper.GetDBSize(s, u, p, "mct_maint", false));
                Click(lForm, "RemoveLogbtn", "mct_maint");
                // Removing the log keeps the old log file under a name with a trailing underscore
                // while a log file with the original name exists again; the unchanged count of
                // 4096 rows shows the data survived.
                Assert.True(File.Exists(fStandIn.Local(@"C:\MSSQL\mct_maint_log.ldf_")));
                Assert.True(File.Exists(fStandIn.Local(@"C:\MSSQL\mct_maint_log.ldf")));
                Assert.Equal(4096, Rows(s, "mct_maint"));
            }));
        }

        /// <summary>
        /// User SQL slot 2 is overwritten by the edit, so its name and SQL are saved first and
        /// written back in finally, even when an assertion fails.
        /// </summary>
        [Fact]
        public void ReindexAndTheUserSQLsRunAndAnEditedUserSQLIsSaved()
        {
            CreateDatabase("mct_sql", 4);
            ProgSettings.CheckUserFile();
            string lName = ProgSettings.GetDatabaseSQLFunctionName(2), lSQL = ProgSettings.GetDatabaseSQL(2);
            // - Edit asks for the user SQL's name, then its SQL: answered with these
            Queue<string> lAnswers = new Queue<string>(new string[] { "Remove rows", "delete from t\r\nwhere id > 10" });
            // A Windows Forms timer ticks on the UI message loop, which keeps running while the
            // modal Edit dialog blocks PerformClick, so the handler can answer the dialog from
            // inside that call.
            Timer lTimer = new Timer();
            lTimer.Tick += delegate
            {
                // The dialog is recognised by its title prefix and its four controls; control 1
                // receives the next answer, and setting DialogResult closes it. The name is asked
                // first and the SQL second, so the queue order matters.
                foreach (Form c in Application.OpenForms)
                    if (c.Text.StartsWith("Edit ") && c.Controls.Count == 4 && lAnswers.Count > 0)
                    {
                        c.Controls[1].Text = lAnswers.Dequeue();
                        c.DialogResult = DialogResult.OK;
                        return;
                    }
            };
            try
            {
                // t holds 16 rows (ids 1 to 16) after 4 doublings; "where id > 10" removes ids 11
                // to 16, so the result shows 6 rows and 10 rows remain afterwards.
                Assert.Equal("Reindex: Tables: 1;Checkpoint: Rows: 0;Remove rows: Rows: 6;", Maintenance(delegate(DBCleanup lForm)
                {
                    Click(lForm, "ReIndexbtn", "mct_sql");
                    Click(lForm, "RunSQLbtn", "mct_sql");
                    ToolStripComboBox lUserSQL = Field<ToolStripComboBox>(lForm, "UserSQLCB");
                    lUserSQL.SelectedIndex = 1;
                    lTimer.Start();
                    Field<ToolStripButton>(lForm, "EditSQLbtn").PerformClick();
                    lTimer.Stop();
                    // After editing, the combo box shows the new name; the later assertion on
                    // GetDatabaseSQL(2) shows that the edited entry was saved to slot 2.
                    Assert.Equal("Remove rows", lUserSQL.Text);
                    Click(lForm, "RunSQLbtn", "mct_sql");
                }));
                Assert.Equal(10, Rows(fStandIn.Server, "mct_sql"));
                Assert.Equal("delete from t\r\nwhere id > 10", ProgSettings.GetDatabaseSQL(2));
            }
            finally
            {
                ProgSettings.SaveUserSQL(2, lName, lSQL);
            }
        }

        [Fact]
        public void ACopyOnTheSameServerAndOnASecondServerHoldsTheRows()
        {
            ServerItem lServer = new ServerItem(fStandIn.Server, StandIn.User, StandIn.Password);
            CreateDatabase("mct_src", 5);
            // Each row's v is made distinct ('row 1' to 'row 32'), so the copy can be checked by
            // content as well as by count.
            Exec(fStandIn.Server, "mct_src", "update t set v = 'row ' + convert(varchar(10), id)");
            DatabaseCopyF lForm = new DatabaseCopyF();

            lForm.CopyDatabase(lServer, "mct_src", lServer, "mct_copy");
            Assert.Equal(32, Rows(fStandIn.Server, "mct_copy"));
            // After a copy on the same server, no backup file is left behind in the data folder.
            Assert.False(File.Exists(fStandIn.Local(@"C:\MSSQL\mct_copy.bak")));

            int lPort = StandIn.FreePort();
            // A second server process on a free port with the same root acts as a separate target
            // server.
            Process lSecond = StandIn.Start(lPort, fStandIn.Root);
            try
            {
                ServerItem lOther = new ServerItem("127.0.0.1," + lPort, StandIn.User, StandIn.Password);
                lForm.CopyDatabase(lServer, "mct_src", lOther, "mct_copy2");
                Assert.Equal(32, Rows(lOther.Server, "mct_copy2"));
                using (SqlConnection lConn = DatabaseHelper.CreateConnection(lOther.Server, StandIn.User, StandIn.Password, "mct_copy2"))
                    Assert.Equal("row 17", DatabaseHelper.CreateCommand(lConn, "select v from t where id = 17").ExecuteScalar());
                // The cross-server copy must create the database only on the target server, not on
                // the source.
                Assert.DoesNotContain("mct_copy2", DatabaseHelper.Databases(fStandIn.Server, StandIn.User, StandIn.Password));
                lSecond.Kill();
                lSecond.WaitForExit();
                // - A copy on a server that no longer answers fails
                Assert.False(DatabaseHelper.CopyFile(@"C:\MSSQL\a.bak", @"C:\MSSQL\b.bak", lOther.Server, StandIn.User, StandIn.Password));
            }
            finally
            {
                // The second process is still running here only if the test stopped before Kill,
                // so it is not left running.
                if (!lSecond.HasExited)
                    lSecond.Kill();
            }
        }
    }
}
