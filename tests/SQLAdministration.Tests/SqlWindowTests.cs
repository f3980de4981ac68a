/*
 * These tests drive the SQLF window through its private handlers, found by reflection, against the
 * shared StandIn server and a few databases they create. Open saves the editor setting, builds a
 * fresh main window from the fixture and shows an SQLF in it. xUnit calls Dispose after each test,
 * which disposes that main window and restores Program.FullServerList. Execution runs without
 * blocking the caller, so Wait pumps the window's messages until the Execute button is enabled
 * again before results are read. The Beatify test starts the formatter service as a separate
 * process and sends the proxy's web requests to it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SQLHelper;
using Xunit;

namespace SQLAdministration.Tests
{
    // The SQL window (SQLF) through its own handlers against the stand-in: running SQL on the selected databases and stopping it,
    // find/replace, user replace shortcuts, dropping a file, SQL beatify against the formatter's stand-in service with
    // undo and redo, and the start parameters that open it.
    [Collection("standin")]
    public class SqlWindowTests : IDisposable
    {
        StandIn fStandIn;
        /// <summary>
        /// The field initializer captures Program.FullServerList when the test instance is built,
        /// so Dispose can put it back.
        /// </summary>
        DatabaseList fServerList = Program.FullServerList;
        /// <summary>
        /// The main window made by the latest Open. Dispose disposes it.
        /// </summary>
        Form fMain;

        public SqlWindowTests(StandIn aStandIn)
        {
            fStandIn = aStandIn;
        }

        /// <summary>
        /// Each MDI child gets the Tag "FORCED" before the main window is disposed. Dispose is also
        /// called in the middle of the Beatify test, before a second Open.
        /// </summary>
        public void Dispose()
        {
            if (fMain != null)
            {
                foreach (Form c in fMain.MdiChildren)
                    c.Tag = "FORCED";
                fMain.Dispose();
            }
            Program.FullServerList = fServerList;
        }

        /// <summary>
        /// The connection string comes from the program's ProgSettings, so the tests connect the
        /// same way the program does.
        /// </summary>
        private string Conn(string aDatabase)
        {
            return ProgSettings.GetConnectionString(fStandIn.Server, aDatabase, StandIn.User, StandIn.Password);
        }

        private static T Field<T>(object aObject, string aName)
        {
            return (T)aObject.GetType().GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aObject);
        }

        /// <summary>
        /// Returns the invoked method's result, such as ProcessCmdKey's bool. The arguments are
        /// passed as given: for example, (null, EventArgs.Empty) for click handlers, or a single
        /// string for HandleSQLMenu.
        /// </summary>
        private static object Call(object aObject, string aName, params object[] aArgs)
        {
            return aObject.GetType().GetMethod(aName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aObject, aArgs);
        }

        /// <summary>
        /// Uses a separate connection for setup and checks. ExecuteScalar returns the first column
        /// of the first row, or null if there is none.
        /// </summary>
        private object Exec(string aDatabase, string aSQL)
        {
            using (SqlConnection c = new SqlConnection(Conn(aDatabase)))
            {
                c.Open();
                return new SqlCommand(aSQL, c).ExecuteScalar();
            }
        }

        // - An SQL window on the stand-in (the only server of the list) and a database, in an MDI main window like the program's;
        //   its SQL set before it is shown, like the Search window does
        private SQLF Open(string aDatabase, string aHighLight = "Y", string aSQL = "")
        {
            // The highlight setting is saved before SQLF is built. The tests show that "Y" gives
            // the colouring RichSQLTB editor and "N" gives the plain SQLTB1 text box.
            List<UserSettingsU.UserSetting> lSettings = UserSettingsU.GetUserSettingsList();
            UserSettingsU.SetUserSettingsKey(lSettings, "SQLUseSyntaxHighLight", aHighLight);
            UserSettingsU.SaveUserSettingslist(lSettings);
            // Each Open makes a new main window from the fixture and stores it in fMain.
            fMain = fStandIn.MainWindow();
            SQLF lForm = new SQLF();
            lForm.MdiParent = fMain;
            lForm.Server = fStandIn.Server;
            lForm.Database = aDatabase;
            lForm.SQL = aSQL;
            lForm.Show();
            return lForm;
        }

        // - Execute as the button does, on the selected databases
        private void Run(SQLF aForm, string aSQL, params string[] aDatabases)
        {
            // Selects exactly the database items whose Text is among aDatabases and deselects all
            // others, so results come only from the named databases.
            foreach (ListViewItem c in Field<DBListCTL>(aForm, "dbListCTL").DatabaselistView().Items)
                c.Selected = Array.IndexOf(aDatabases, c.Text) >= 0;
            aForm.SQL = aSQL;
            // The click only starts the run. Execute below waits for it to finish.
            Call(aForm, "Executebtn_Click", null, EventArgs.Empty);
        }

        // - The window's messages pumped until aDone, for 10 s at the most
        private static bool Wait(Func<bool> aDone)
        {
            // At most 400 rounds of 25 ms, which is 10 s. aDone is checked once more at the end,
            // so a condition met on the last sleep still counts.
            for (int i = 0; i < 400 && !aDone(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
            return aDone();
        }

        // - Execute, then wait until the run buttons are back
        private List<DataGridView> Execute(SQLF aForm, string aSQL, params string[] aDatabases)
        {
            Run(aForm, aSQL, aDatabases);
            // An enabled Execute button means the run has finished.
            Assert.True(Wait(() => Field<Button>(aForm, "Executebtn").Enabled));
            List<DataGridView> lGrids = new List<DataGridView>();
            // Each grid is inserted at the front, which reverses the panel's control order. The
            // first database's or statement's result then ends up at index 0, as the assertions
            // expect.
            foreach (Control c in Field<Panel>(aForm, "ResultTP1").Controls)
                if (c is SQLDBResult)
                    lGrids.Insert(0, Field<DataGridView>(c, "DataGV"));
            return lGrids;
        }

        /// <summary>
        /// Joins cells with commas and ends each row with ";". With more than one column, column 0
        /// is skipped. For example, rows (?,1,one) and (?,2,two) give "1,one;2,two;", while a
        /// one-column grid gives "2 rows affected;".
        /// </summary>
        private static string Cells(DataGridView aGrid)
        {
            string lResult = "";
            foreach (DataGridViewRow r in aGrid.Rows)
                for (int i = aGrid.ColumnCount > 1 ? 1 : 0; i < aGrid.ColumnCount; i++)
                    lResult += r.Cells[i].Value + (i + 1 < aGrid.ColumnCount ? "," : ";");
            return lResult;
        }

        [Fact]
        public void ExecuteShowsAGridPerDatabaseRowCountsAndTheServersError()
        {
            foreach (string c in new string[] { "SQLW_A", "SQLW_B" })
            {
                // Two databases with the same Items table, so one run can be compared across both.
                Exec("master", "create database " + c);
                Exec(c, "create table Items (Id int, Name varchar(20))");
            }
            SQLF lForm = Open("SQLW_A");

            List<DataGridView> lGrids = Execute(lForm, "insert into Items values (1, 'one') insert into Items values (2, 'two')", "SQLW_A", "SQLW_B");
            // The two inserts in the batch give one grid per database, each showing 2 affected
            // rows.
            Assert.Equal(new string[] { "2 rows affected;", "2 rows affected;" }, new string[] { Cells(lGrids[0]), Cells(lGrids[1]) });

            // Changes only SQLW_B's second row, so the two grids differ there.
            Exec("SQLW_B", "update Items set Name = 'b' where Id = 2");
            lGrids = Execute(lForm, "select Id, Name from Items order by Id", "SQLW_A", "SQLW_B");
            Assert.Equal(2, lGrids.Count);
            Assert.Equal("1,one;2,two;", Cells(lGrids[0]));
            Assert.Equal("1,one;2,b;", Cells(lGrids[1]));

            // - Sync select: moving in one grid selects the same record number in the other
            Field<CheckBox>(lForm, "checkBox1").Checked = true;
            // Cells[2] is the Name column, because column 0 is the extra column that Cells skips.
            // Row 1 is the second record.
            lGrids[0].CurrentCell = lGrids[0].Rows[1].Cells[2];
            Assert.True(lGrids[1].Rows[1].Cells[2].Selected);

            // Misspelt SQL gives a single grid whose column is named "Error" and whose text holds
            // the server's message, which names "frm".
            lGrids = Execute(lForm, "selec Id frm Items", "SQLW_A");
            Assert.Single(lGrids);
            Assert.Equal("Error", lGrids[0].Columns[0].Name);
            Assert.Contains("frm", Cells(lGrids[0]));
            // After an error the Stop button is disabled again.
            Assert.False(Field<Button>(lForm, "StopBtn").Enabled);

            // - The server's error on a later statement of the batch comes after the rows of the earlier one
            lGrids = Execute(lForm, "select Id from Items order by Id select * from Missing", "SQLW_A");
            Assert.Equal(new string[] { "1;2;", "Error" }, new string[] { Cells(lGrids[0]), lGrids[1].Columns[0].Name });

            // - Execute with no SQL gives the run buttons back
            Assert.Empty(Execute(lForm, "", "SQLW_A"));
            Assert.False(Field<Button>(lForm, "StopBtn").Enabled);

            // - A click on a column header sorts by it: a bigint beyond the int range, a float in exponent notation
            lGrids = Execute(lForm, "select cast(3000000000 as bigint) as n, 1e-10 as f union all select 1, 2e30 union all select -3000000000, 0.5", "SQLW_A");
            Control lResult = lGrids[0];
            while (!(lResult is SQLDBResult))
                lResult = lResult.Parent;
            // Column index 1 with row -1 is a click on the header of column n.
            Call(lResult, "DataGV_ColumnHeaderMouseClick", lGrids[0], new DataGridViewCellMouseEventArgs(1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal("-3000000000,0.5;1,2E+30;3000000000,1E-10;", Cells(lGrids[0]));
            Call(lResult, "DataGV_ColumnHeaderMouseClick", lGrids[0], new DataGridViewCellMouseEventArgs(2, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal("3000000000,1E-10;-3000000000,0.5;1,2E+30;", Cells(lGrids[0]));

            // - The SQL history keeps the newest run SQL first and drops the oldest at its size
            ContextMenuStrip lHistory = Field<ContextMenuStrip>(lForm, "SQLPM");
            // Twelve runs are recorded. Items 0 to 9 then hold select 12 down to select 3, the two
            // oldest are dropped, and the item after them has the Tag "FIXED".
            for (int i = 1; i <= 12; i++)
                Call(lForm, "HandleSQLMenu", "select " + i);
            Assert.Equal("select 12", lHistory.Items[0].Tag);
            Assert.Equal("select 3", lHistory.Items[9].Tag);
            Assert.Equal("FIXED", lHistory.Items[10].Tag);
        }

        [Fact]
        public void StopEndsTheRunningQueryAndGivesTheRunButtonsBack()
        {
            SQLF lForm = Open("master");
            // Counts server processes whose cmd is WAITFOR: 1 while the query below is running and
            // 0 once it has ended.
            string lWaiting = "select count(*) from master..sysprocesses where cmd = 'WAITFOR'";
            Stopwatch lWatch = Stopwatch.StartNew();
            Run(lForm, "waitfor delay '00:00:30'", "master");
            // Waits until the server shows the query running, so Stop is tested on a live query.
            Assert.True(Wait(() => Convert.ToInt32(Exec("master", lWaiting)) == 1));
            Assert.False(Field<Button>(lForm, "Executebtn").Enabled);
            Assert.True(Field<Button>(lForm, "StopBtn").Enabled);

            // Stop swaps the buttons back at once. The server then drops the WAITFOR, and the
            // total stays under 15 s, half the 30 s delay, so the query did not just run out.
            Call(lForm, "StopBtn_Click", null, EventArgs.Empty);
            Assert.True(Field<Button>(lForm, "Executebtn").Enabled);
            Assert.False(Field<Button>(lForm, "StopBtn").Enabled);
            Assert.True(Wait(() => Convert.ToInt32(Exec("master", lWaiting)) == 0));
            Assert.True(lWatch.Elapsed.TotalSeconds < 15);
        }

        [Fact]
        public void FindReplaceAndUserReplaceWorkOnTheTypedSQL()
        {
            SQLF lForm = Open("master");
            RichTextBox lEditor = Field<RichTextBox>(lForm, "RichSQLTB");
            // ff is one FindF instance, reused each time the dialog is opened.
            FindF lFind = Field<FindF>(lForm, "ff");
            lForm.SQL = "select name from t where name = 'x' or name = 'y'";
            string lSelected = null;

            // - The dialog opened twice raises each search once: Find next selects the next name only
            for (int i = 0; i < 2; i++)
            {
                // The menu handler returns only when the dialog closes. The typing and clicks are
                // therefore queued with BeginInvoke, so that they run inside the dialog's message
                // loop, and the delegate closes the dialog.
                lForm.BeginInvoke(new MethodInvoker(delegate()
                {
                    Field<TextBox>(lFind, "SearchTB").Text = "NAME";
                    Field<Button>(lFind, "Findbtn").PerformClick();
                    lSelected = lEditor.SelectionStart + ":" + lEditor.SelectedText;
                    lFind.Close();
                }));
                // The first pass starts at 0 and finds "name" at 7. The second starts at 11 and
                // finds the next match at 25, not the one after it, which shows that only one
                // search ran. "NAME" also matches "name".
                lEditor.Select(i == 0 ? 0 : 11, 0);
                Call(lForm, "searchToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            Assert.Equal("25:name", lSelected);

            lForm.BeginInvoke(new MethodInvoker(delegate()
            {
                // With the caret at 0, Replace changes only the first "name".
                Field<TextBox>(lFind, "ReplaceTB").Text = "dbname";
                Field<Button>(lFind, "Replacebtn").PerformClick();
                lFind.Close();
            }));
            lEditor.Select(0, 0);
            Call(lForm, "replaceToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("select dbname from t where name = 'x' or name = 'y'", lForm.SQL);

            lForm.BeginInvoke(new MethodInvoker(delegate()
            {
                // Case-sensitive Replace all changes both "name =" occurrences.
                Field<CheckBox>(lFind, "IgnoreCaseChk").Checked = false;
                Field<TextBox>(lFind, "SearchTB").Text = "name =";
                Field<TextBox>(lFind, "ReplaceTB").Text = "id =";
                Field<Button>(lFind, "ReplaceAllbtn").PerformClick();
                lFind.Close();
            }));
            Call(lForm, "replaceToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("select dbname from t where id = 'x' or id = 'y'", lForm.SQL);

            // - Replace all with a text that holds the searched one ends (on a thread of its own, so that an endless search fails the test)
            Thread lReplaceAll = new Thread(delegate() { Call(lForm, "ff_OnReplaceAll", "dbname", "dbname, dbname", true); });
            lReplaceAll.IsBackground = true;
            lReplaceAll.Start();
            Assert.True(lReplaceAll.Join(10000));
            Assert.Equal("select dbname, dbname from t where id = 'x' or id = 'y'", lForm.SQL);
            // Restores the earlier SQL for the shortcut checks.
            lForm.SQL = "select dbname from t where id = 'x' or id = 'y'";

            // - Ctrl+2 and Ctrl+0 replace all of their pair (ignoring case)
            UserReplaceU.SetReplaceKey(2, "SELECT", "select top 1");
            // Index 10 is the pair for Ctrl+0, and 2 is the pair for Ctrl+2.
            UserReplaceU.SetReplaceKey(10, "'y'", "'z'");
            Message lMessage = new Message();
            // ProcessCmdKey returns true for both shortcuts. "SELECT" matches "select" without
            // regard to case.
            Assert.True((bool)Call(lForm, "ProcessCmdKey", lMessage, Keys.Control | Keys.D2));
            Assert.True((bool)Call(lForm, "ProcessCmdKey", lMessage, Keys.Control | Keys.D0));
            Assert.Equal("select top 1 dbname from t where id = 'x' or id = 'z'", lForm.SQL);
            // Clearing both pairs also leaves no shortcut set for later tests.
            UserReplaceU.SetReplaceKey(2, "", "");
            UserReplaceU.SetReplaceKey(10, "", "");
            // - A cleared pair replaces nothing
            Assert.True((bool)Call(lForm, "ProcessCmdKey", lMessage, Keys.Control | Keys.D2));
            Assert.Equal("select top 1 dbname from t where id = 'x' or id = 'z'", lForm.SQL);
        }

        [Fact]
        public void ADroppedFileIsLoadedAndNamesTheWindow()
        {
            SQLF lForm = Open("master");
            string lFile = Path.Combine(Path.GetTempPath(), "sqlw_" + Guid.NewGuid().ToString("N") + ".sql");
            File.WriteAllText(lFile, "select 'a' from t -- note\nwhere x = 1");
            try
            {
                // The drop carries one file path as FileDrop data. Its text is loaded unchanged,
                // including the "\n" line end, and the window title names the file.
                Call(lForm, "SQLTB1_DragDrop", Field<RichTextBox>(lForm, "RichSQLTB"), new DragEventArgs(new DataObject(DataFormats.FileDrop, new string[] { lFile }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal("select 'a' from t -- note\nwhere x = 1", lForm.SQL);
                Assert.Equal("SQL (" + lFile + ")", lForm.Text);
            }
            finally
            {
                File.Delete(lFile);
            }
        }

        [Fact]
        public void PlainEditorSettingShowsThePresetSQL()
        {
            // "N" gives the plain text box, which splits the preset SQL at "\r\n" into two Lines.
            SQLF lForm = Open("master", "N", "Select * from Items\r\nwhere 1=0");
            TextBox lPlain = Field<TextBox>(lForm, "SQLTB1");
            Assert.True(lPlain.Visible);
            Assert.Equal(new string[] { "Select * from Items", "where 1=0" }, lPlain.Lines);
        }

        // - The formatter proxy's requests go to the stand-in started on a free port
        private class FormatterRedirect : IWebRequestCreate
        {
            private string fUrl;

            public FormatterRedirect(string aUrl)
            {
                fUrl = aUrl;
            }

            /// <summary>
            /// aUri is ignored. Every request made for the registered prefix goes to fUrl.
            /// </summary>
            public WebRequest Create(Uri aUri)
            {
                return WebRequest.CreateHttp(fUrl);
            }
        }

        [Fact]
        public void BeatifyFormatsTheSQLWithUndoAndRedoOrSaysNothingWasFormatted()
        {
            int lPort = StandIn.FreePort();
            // FORMATTER_DLL, when set, replaces the path to the service built beside the tests.
            string lDll = Environment.GetEnvironmentVariable("FORMATTER_DLL") ?? Path.GetFullPath(Path.Combine(
                AppDomain.CurrentDomain.BaseDirectory, "../../stubs/SQLFormatterService/bin/Debug/net10.0/SQLFormatterService.dll"));
            ProcessStartInfo lInfo = new ProcessStartInfo("dotnet", "\"" + lDll + "\" --port " + lPort);
            lInfo.UseShellExecute = false;
            lInfo.RedirectStandardOutput = true;
            Process lProcess = Process.Start(lInfo);
            try
            {
                // Blocks until the service writes its first line of output, before any request is
                // sent to it.
                lProcess.StandardOutput.ReadLine();
                // - The URL the window's proxy takes from the program's setting (through reflection: the tests don't reference
                //   System.Web.Services, the proxy's base)
                object lService = Activator.CreateInstance(typeof(SQLF).Assembly.GetType("SQLAdministration.SQLFormat.SQLFormatterWebService"));
                // After this call, WebRequest.Create for URLs starting with the proxy's URL goes
                // through FormatterRedirect to the local port.
                WebRequest.RegisterPrefix((string)lService.GetType().GetProperty("Url").GetValue(lService),
                    new FormatterRedirect("http://127.0.0.1:" + lPort + "/SQLFormatterWebService.asmx"));

                // - In the plain editor: undo brings the text before back (a second one has nothing left to undo), redo the
                //   formatted text with the editor's line ends
                SQLF lForm = Open("master", "N", "select a, b from t where a = 'x'");
                Call(lForm, "sQLBeatifyToolStripMenuItem_Click", null, EventArgs.Empty);
                string lFormatted = "SELECT a,\r\n       b\r\nFROM   t\r\nWHERE  a = 'x';";
                Assert.Equal(lFormatted, lForm.SQL);
                Call(lForm, "undoToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("select a, b from t where a = 'x'", lForm.SQL);
                // A second undo has nothing left to undo and keeps the original text.
                Call(lForm, "undoToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("select a, b from t where a = 'x'", lForm.SQL);
                Call(lForm, "redoToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(lFormatted, lForm.SQL);

                // - In the colouring editor, a selection: only it is formatted, and undo brings the whole text before back
                Dispose();
                lForm = Open("master", "Y", "select 1 select a, b from t where a = 'x'");
                // "select 1 " is 9 characters and "select a, b from t where a = 'x'" is 32, so
                // only the second statement is selected.
                Field<RichTextBox>(lForm, "RichSQLTB").Select(9, 32);
                Call(lForm, "sQLBeatifyToolStripMenuItem_Click", null, EventArgs.Empty);
                // The colouring editor holds "\n" line ends, so the expected text has "\r\n"
                // replaced.
                Assert.Equal("select 1 " + lFormatted.Replace("\r\n", "\n"), lForm.SQL);
                Call(lForm, "undoToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("select 1 select a, b from t where a = 'x'", lForm.SQL);
                Call(lForm, "redoToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("select 1 " + lFormatted.Replace("\r\n", "\n"), lForm.SQL);

                lForm.SQL = "selec a frm t";
                Call(lForm, "sQLBeatifyToolStripMenuItem_Click", null, EventArgs.Empty);
                // Invalid SQL comes back unformatted. The window keeps the text and puts a comment
                // line in front of it.
                Assert.Equal("--Nothing formatted (Check if SQL is valid)\r\nselec a frm t", lForm.SQL);
            }
            finally
            {
                // Ends the formatter process even if an assertion fails.
                lProcess.Kill();
            }
        }

        [Fact]
        public void StartParametersOpenAnSQLWindowOnTheServerAndDatabase()
        {
            // Kept so the finally block can restore the start parameters.
            Params lParams = Program.fParams;
            // - A start with the stand-in in the servers file and no saved session
            FileUtils.SaveServers(new List<ServerItem> { new ServerItem(fStandIn.Server, StandIn.User, StandIn.Password) });
            // With no Session.xml in the startup folder, MainForm has no saved session to load.
            File.Delete(Path.Combine(Application.StartupPath, "Session.xml"));
            try
            {
                Program.FullServerList = new DatabaseList();
                // The parameters use both "/" and "-" prefixes, and both ":" and "=" separators.
                Program.fParams = new Params(new string[] { "/SQL", "/S:" + fStandIn.Server, "-D=master" });
                fMain = new MainForm();
                // Showing the main window opens exactly one SQLF, because Single throws for any
                // other count.
                fMain.Show();
                SQLF lForm = fMain.MdiChildren.OfType<SQLF>().Single();
                DBListCTL lList = Field<DBListCTL>(lForm, "dbListCTL");
                Assert.Equal(fStandIn.Server, lList.server);
                // Only master is selected in the window's database list.
                Assert.Equal(new string[] { "master" }, lList.DatabaselistView().SelectedItems.Cast<ListViewItem>().Select(c => c.Text).ToArray());
                // - The list made for a server and its login lists the server's databases
                using (DBListCTL lOwn = new DBListCTL(fStandIn.Server, StandIn.User, StandIn.Password))
                    Assert.Contains("master", lOwn.DatabaselistView().Items.Cast<ListViewItem>().Select(c => c.Text));
            }
            finally
            {
                Program.fParams = lParams;
                // Removes the servers file. fMain is disposed by Dispose.
                File.Delete(FileUtils.GetServerFileName());
            }
        }
    }
}
