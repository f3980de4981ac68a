using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SQLHelper;
using Xunit;

namespace SQLAdministration.Tests
{
    // The SQL window (SQLF) through its own handlers against the stand-in: QueryThread, running SQL on the selected databases,
    // find/replace, user replace shortcuts, colouring, dropping a file, and the SQL formatter's client against its stand-in service.
    [Collection("standin")]
    public class SqlWindowTests : IDisposable
    {
        StandIn fStandIn;
        DatabaseList fServerList = Program.FullServerList;
        Form fMain;

        public SqlWindowTests(StandIn aStandIn)
        {
            fStandIn = aStandIn;
        }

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

        private string Conn(string aDatabase)
        {
            return ProgSettings.GetConnectionString(fStandIn.Server, aDatabase, StandIn.User, StandIn.Password);
        }

        private static T Field<T>(object aObject, string aName)
        {
            return (T)aObject.GetType().GetField(aName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(aObject);
        }

        private static object Call(object aObject, string aName, params object[] aArgs)
        {
            return aObject.GetType().GetMethod(aName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(aObject, aArgs);
        }

        private void Exec(string aDatabase, string aSQL)
        {
            using (SqlConnection c = new SqlConnection(Conn(aDatabase)))
            {
                c.Open();
                new SqlCommand(aSQL, c).ExecuteNonQuery();
            }
        }

        // - An SQL window on the stand-in (the only server of the list) and a database, in an MDI main window like the program's;
        //   its SQL set before it is shown, like the Search window does
        private SQLF Open(string aDatabase, string aHighLight = "Y", string aSQL = "")
        {
            ServerItem lServer = new ServerItem(fStandIn.Server, StandIn.User, StandIn.Password);
            lServer.LoadDatabases(true);
            Program.FullServerList = new DatabaseList();
            typeof(DatabaseList).GetField("fServers", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(Program.FullServerList, new List<ServerItem> { lServer });
            List<UserSettingsU.UserSetting> lSettings = UserSettingsU.GetUserSettingsList();
            UserSettingsU.SetUserSettingsKey(lSettings, "SQLUseSyntaxHighLight", aHighLight);
            UserSettingsU.SaveUserSettingslist(lSettings);
            fMain = new Form();
            fMain.IsMdiContainer = true;
            fMain.Show();
            SQLF lForm = new SQLF();
            lForm.MdiParent = fMain;
            lForm.Server = fStandIn.Server;
            lForm.Database = aDatabase;
            lForm.SQL = aSQL;
            lForm.Show();
            return lForm;
        }

        // - Execute as the button does, on the selected databases; waits until the run buttons are back
        private List<DataGridView> Execute(SQLF aForm, string aSQL, params string[] aDatabases)
        {
            foreach (ListViewItem c in Field<DBListCTL>(aForm, "dbListCTL").DatabaselistView().Items)
                c.Selected = Array.IndexOf(aDatabases, c.Text) >= 0;
            aForm.SQL = aSQL;
            Call(aForm, "button1_Click", null, EventArgs.Empty);
            for (int i = 0; i < 400 && !Field<Button>(aForm, "Executebtn").Enabled; i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
            Assert.True(Field<Button>(aForm, "Executebtn").Enabled);
            List<DataGridView> lGrids = new List<DataGridView>();
            foreach (Control c in Field<Panel>(aForm, "ResultTP1").Controls)
                if (c is SQLDBResult)
                    lGrids.Insert(0, Field<DataGridView>(c, "DataGV"));
            return lGrids;
        }

        private static string Cells(DataGridView aGrid)
        {
            string lResult = "";
            foreach (DataGridViewRow r in aGrid.Rows)
                for (int i = aGrid.ColumnCount > 1 ? 1 : 0; i < aGrid.ColumnCount; i++)
                    lResult += r.Cells[i].Value + (i + 1 < aGrid.ColumnCount ? "," : ";");
            return lResult;
        }

        [Fact]
        public void QueryThreadReadsRowsReportsErrorsAndStops()
        {
            SynchronizationContext lContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                int lResult = 0;
                string lRows = null;
                Thread lThread = null;
                Exception lError = null;
                ManualResetEvent lDone = new ManualResetEvent(false);
                QueryThread lQuery = new QueryThread();
                lQuery.OnDone += delegate(int aResult, SqlDataReader aReader, QueryThread aQueryThread, string aSQL)
                {
                    lResult = aResult;
                    lThread = Thread.CurrentThread;
                    lError = aQueryThread.Error;
                    lRows = aReader == null ? null : "";
                    while (aReader != null && aReader.Read())
                        lRows += aReader.GetValue(0) + ";";
                    lDone.Set();
                };

                lQuery.DoWork("select name from master..sysdatabases where name = 'master'", Conn("master"));
                Assert.True(lDone.WaitOne(10000));
                Assert.Equal(1, lResult);
                Assert.Equal("master;", lRows);
                Assert.Null(lError);
                Assert.NotSame(Thread.CurrentThread, lThread);

                lDone.Reset();
                lQuery.DoWork("selec name frm x", Conn("master"));
                Assert.True(lDone.WaitOne(10000));
                Assert.Equal(1, lResult);
                Assert.Null(lRows);
                Assert.Contains("frm", lError.Message);

                lDone.Reset();
                Stopwatch lWatch = Stopwatch.StartNew();
                lQuery.DoWork("waitfor delay '00:00:30'", Conn("master"));
                Thread.Sleep(1000);
                lQuery.Stop();
                Assert.True(lDone.WaitOne(10000));
                Assert.True(lWatch.Elapsed.TotalSeconds < 15);
                Assert.NotNull(lError);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(lContext);
            }
        }

        [Fact]
        public void ExecuteShowsAGridPerDatabaseRowCountsAndTheServersError()
        {
            foreach (string c in new string[] { "SQLW_A", "SQLW_B" })
            {
                Exec("master", "create database " + c);
                Exec(c, "create table Items (Id int, Name varchar(20))");
            }
            SQLF lForm = Open("SQLW_A");

            List<DataGridView> lGrids = Execute(lForm, "insert into Items values (1, 'one') insert into Items values (2, 'two')", "SQLW_A", "SQLW_B");
            Assert.Equal(new string[] { "2 rows affected;", "2 rows affected;" }, new string[] { Cells(lGrids[0]), Cells(lGrids[1]) });

            Exec("SQLW_B", "update Items set Name = 'b' where Id = 2");
            lGrids = Execute(lForm, "select Id, Name from Items order by Id", "SQLW_A", "SQLW_B");
            Assert.Equal(2, lGrids.Count);
            Assert.Equal("1,one;2,two;", Cells(lGrids[0]));
            Assert.Equal("1,one;2,b;", Cells(lGrids[1]));

            // - Sync select: moving in one grid selects the same record number in the other
            Field<CheckBox>(lForm, "checkBox1").Checked = true;
            lGrids[0].CurrentCell = lGrids[0].Rows[1].Cells[2];
            Assert.True(lGrids[1].Rows[1].Cells[2].Selected);

            lGrids = Execute(lForm, "selec Id frm Items", "SQLW_A");
            Assert.Single(lGrids);
            Assert.Equal("Error", lGrids[0].Columns[0].Name);
            Assert.Contains("frm", Cells(lGrids[0]));
            Assert.False(Field<Button>(lForm, "StopBtn").Enabled);

            // - The server's error on a later statement of the batch comes after the rows of the earlier one
            lGrids = Execute(lForm, "select Id from Items order by Id select * from Missing", "SQLW_A");
            Assert.Equal(new string[] { "1;2;", "Error" }, new string[] { Cells(lGrids[0]), lGrids[1].Columns[0].Name });

            // - A transaction statement that the server doesn't carry out is refused, not answered with success
            lGrids = Execute(lForm, "rollback", "SQLW_A");
            Assert.Equal("Error", lGrids[0].Columns[0].Name);

            // - Execute with no SQL gives the run buttons back
            Assert.Empty(Execute(lForm, "", "SQLW_A"));
            Assert.False(Field<Button>(lForm, "StopBtn").Enabled);
        }

        [Fact]
        public void FindReplaceAndUserReplaceWorkOnTheTypedSQL()
        {
            SQLF lForm = Open("master");
            RichTextBox lEditor = Field<RichTextBox>(lForm, "RichSQLTB");
            FindF lFind = Field<FindF>(lForm, "ff");
            lForm.SQL = "select name from t where name = 'x' or name = 'y'";
            string lSelected = null;

            // - The dialog opened twice raises each search once: Find next selects the next name only
            for (int i = 0; i < 2; i++)
            {
                lForm.BeginInvoke(new MethodInvoker(delegate()
                {
                    Field<TextBox>(lFind, "SearchTB").Text = "NAME";
                    Field<Button>(lFind, "Findbtn").PerformClick();
                    lSelected = lEditor.SelectionStart + ":" + lEditor.SelectedText;
                    lFind.Close();
                }));
                lEditor.Select(i == 0 ? 0 : 11, 0);
                Call(lForm, "searchToolStripMenuItem_Click", null, EventArgs.Empty);
            }
            Assert.Equal("25:name", lSelected);

            lForm.BeginInvoke(new MethodInvoker(delegate()
            {
                Field<TextBox>(lFind, "ReplaceTB").Text = "dbname";
                Field<Button>(lFind, "Replacebtn").PerformClick();
                lFind.Close();
            }));
            lEditor.Select(0, 0);
            Call(lForm, "replaceToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("select dbname from t where name = 'x' or name = 'y'", lForm.SQL);

            lForm.BeginInvoke(new MethodInvoker(delegate()
            {
                Field<CheckBox>(lFind, "IgnoreCaseChk").Checked = false;
                Field<TextBox>(lFind, "SearchTB").Text = "name =";
                Field<TextBox>(lFind, "ReplaceTB").Text = "id =";
                Field<Button>(lFind, "ReplaceAllbtn").PerformClick();
                lFind.Close();
            }));
            Call(lForm, "replaceToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal("select dbname from t where id = 'x' or id = 'y'", lForm.SQL);

            // - Ctrl+2 and Ctrl+0 replace all of their pair (ignoring case)
            UserReplaceU.SetReplaceKey(2, "SELECT", "select top 1");
            UserReplaceU.SetReplaceKey(10, "'y'", "'z'");
            Message lMessage = new Message();
            Assert.True((bool)Call(lForm, "ProcessCmdKey", lMessage, Keys.Control | Keys.D2));
            Assert.True((bool)Call(lForm, "ProcessCmdKey", lMessage, Keys.Control | Keys.D0));
            Assert.Equal("select top 1 dbname from t where id = 'x' or id = 'z'", lForm.SQL);
            UserReplaceU.SetReplaceKey(2, "", "");
            UserReplaceU.SetReplaceKey(10, "", "");
        }

        [Fact]
        public void ColouringAndDroppedFile()
        {
            SQLF lForm = Open("master");
            RichTextBox lEditor = Field<RichTextBox>(lForm, "RichSQLTB");
            string lFile = Path.Combine(Path.GetTempPath(), "sqlw_" + Guid.NewGuid().ToString("N") + ".sql");
            File.WriteAllText(lFile, "select 'a' from t -- note\nwhere x = 1");
            try
            {
                Call(lForm, "SQLTB1_DragDrop", lEditor, new DragEventArgs(new DataObject(DataFormats.FileDrop, new string[] { lFile }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal("select 'a' from t -- note\nwhere x = 1", lForm.SQL);
                Assert.Equal("SQL (" + lFile + ")", lForm.Text);
            }
            finally
            {
                File.Delete(lFile);
            }

            // - Language.xml: keywords blue, strings red, comments green, the rest black
            string lText = lEditor.Text;
            foreach (KeyValuePair<string, Color> c in new Dictionary<string, Color> {
                { "select", Color.Blue }, { "'a'", Color.Red }, { " t ", Color.Black }, { "note", Color.Green }, { "where", Color.Blue }, { " x ", Color.Black } })
            {
                lEditor.Select(lText.IndexOf(c.Key) + (c.Key.StartsWith(" ") ? 1 : 0), 1);
                Assert.Equal(c.Value.ToArgb(), lEditor.SelectionColor.ToArgb());
            }
        }

        [Fact]
        public void PlainEditorSettingShowsThePresetSQLAndUndoSkipsTheBeatifiedState()
        {
            SQLF lForm = Open("master", "N", "Select * from Items\r\nwhere 1=0");
            TextBox lPlain = Field<TextBox>(lForm, "SQLTB1");
            Assert.True(lPlain.Visible);
            Assert.Equal(new string[] { "Select * from Items", "where 1=0" }, lPlain.Lines);

            // - SQL beatify pushes the text before and the text it made: one undo brings the text before back
            UndoList lUndo = new UndoList();
            lUndo.Push("select 1", 8);
            lUndo.Push("SELECT 1;", 8);
            Assert.Equal("select 1", lUndo.Pop("SELECT 1;", 8).UndoStr);
            Assert.Equal("SELECT 1;", lUndo.UnPop("select 1", 8).UndoStr);
        }

        [Fact]
        public void FormatterClientGetsTheFormattedSQLOrTheSQLUnchanged()
        {
            int lPort = StandIn.FreePort();
            string lDll = Environment.GetEnvironmentVariable("FORMATTER_DLL") ?? Path.GetFullPath(Path.Combine(
                AppDomain.CurrentDomain.BaseDirectory, "../../stubs/SQLFormatterService/bin/Debug/net10.0/SQLFormatterService.dll"));
            ProcessStartInfo lInfo = new ProcessStartInfo("dotnet", "\"" + lDll + "\" --port " + lPort);
            lInfo.UseShellExecute = false;
            lInfo.RedirectStandardOutput = true;
            Process lProcess = Process.Start(lInfo);
            try
            {
                lProcess.StandardOutput.ReadLine();
                // - (through reflection: the tests don't reference System.Web.Services, the client's base)
                Type lType = typeof(SQLF).Assembly.GetType("SQLAdministration.SQLFormat.SQLFormatterWebService");
                object lService = Activator.CreateInstance(lType);
                lType.GetProperty("Url").SetValue(lService, "http://127.0.0.1:" + lPort + "/SQLFormatterWebService.asmx");
                MethodInfo lBeautify = lType.GetMethod("beautifySql");
                Assert.Equal("SELECT a,\n       b\nFROM   t\nWHERE  a = 'x';", lBeautify.Invoke(lService, new object[] { "tester", "mssql", "sql", "select a, b from t where a = 'x'", "" }));
                Assert.Equal("selec a frm t", lBeautify.Invoke(lService, new object[] { "tester", "mssql", "sql", "selec a frm t", "" }));
            }
            finally
            {
                lProcess.Kill();
            }
        }
    }
}
