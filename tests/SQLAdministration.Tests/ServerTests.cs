/*
 * These tests check what the program reads from a running StandIn SQL server, using the program's
 * own Databasestructure, ServerItem, DatabaseList and DatabaseHelper classes. Each test builds its
 * databases through Create and then reads them back through the program's listing, file,
 * user-count and connection calls. The "standin" collection hands one shared StandIn to the
 * constructor, so every test here talks to the same server and uses database names of its own.
 * Tests that write the servers file, start a second server or swap Program.FullServerList undo
 * those changes in finally blocks.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SQLHelper;
using Xunit;

namespace SQLAdministration.Tests
{
    // The server tree's data against the SQL Server stand-in: databases with sizes and properties,
    // the server's files, user count and a refused login, through the program's own classes; Servers (extended) on two servers.
    [Collection("standin")]
    public class ServerTests
    {
        /// <summary>
        /// The shared fixture. Its Server string is the address every call here connects to, with
        /// StandIn.User and StandIn.Password as the login.
        /// </summary>
        private StandIn fStandIn;

        public ServerTests(StandIn aStandIn)
        {
            fStandIn = aStandIn;
        }

        /// <summary>
        /// Fills a Databasestructure for aName, with data and log files under C:\MSSQL, and runs
        /// CreateDatabase on the fixture's server. The sizes are passed as strings just as the
        /// program keeps them, and only the data max size varies between callers. The structure is
        /// returned so that a caller can read back what it asked for.
        /// </summary>
        private Databasestructure Create(string aName, string aMaxSize)
        {
            Databasestructure lDb = new Databasestructure();
            // A new ServerItem with the fixture's login, so CreateDatabase runs on the shared
            // server.
            lDb.Server = new ServerItem(fStandIn.Server, StandIn.User, StandIn.Password);
            lDb.Name = aName;
            lDb.Dataname = aName + "_data";
            lDb.Datafilename = @"C:\MSSQL\" + aName + "_data.mdf";
            lDb.Datasize = "3";
            lDb.Datamaxsize = aMaxSize;
            lDb.Datafilegrowth = "1";
            lDb.Logname = aName + "_log";
            lDb.Logfilename = @"C:\MSSQL\" + aName + "_log.ldf";
            lDb.Logsize = "1";
            lDb.Logmaxsize = "-1";
            lDb.Logfilegrowth = "10%";
            lDb.CreateDatabase();
            return lDb;
        }

        [Fact]
        public void ServersFileListsDatabasesWithSizesAndProperties()
        {
            // The two databases differ only in data max size ("10" against "-1"), so the listing
            // is checked against both forms.
            Create("SrvList1", "10");
            Create("SrvList2", "-1");
            // The servers file is written with just this server, marked FullAccess.
            // DatabaseList.Load then reads its server list from that file, so FindServer below
            // finds the fixture's server.
            ServerItem lItem = new ServerItem(fStandIn.Server, StandIn.User, StandIn.Password);
            lItem.FullAccess = true;
            FileUtils.SaveServers(new List<ServerItem> { lItem });
            try
            {
                DatabaseList lList = new DatabaseList();
                lList.Load(true);
                List<Databasestructure> lDatabases = FileUtils.FindServer(lList.Servers, fStandIn.Server).Databases;
                Databasestructure lDb = lDatabases.Find(d => d.Name == "SrvList1");
                Assert.NotNull(lDatabases.Find(d => d.Name == "SrvList2"));
                Assert.NotNull(lDatabases.Find(d => d.Name == "master"));
                // The sizes read back from the server match the "3" and "1" that Create passed.
                Assert.Equal("3", lDb.Datasize);
                Assert.Equal("1", lDb.Logsize);
                Assert.True(lDb.DBOk());
                // The tooltip embeds the dbid that the listing read back, so the expected text is
                // built from lDb.dbid rather than from a fixed number.
                Assert.Equal("Database : SrvList1 (dbid:" + lDb.dbid + ")", lDb.MakeTooltip());
                // Created comes back as a string. It is parsed, and its date must be today because
                // the database was made during this run.
                Assert.Equal(System.DateTime.Today, System.DateTime.Parse(lDb.Created).Date);
            }
            finally
            {
                // Removes the servers file this test wrote, so a later test does not load this
                // server list.
                File.Delete(FileUtils.GetServerFileName());
            }
        }

        [Fact]
        public void ServerFilesAndFolders()
        {
            Create("SrvFiles", "10");
            // FileExists and DirExists check paths as the server sees them, through the given
            // login. The data file that Create named is found; an unknown name is not.
            Assert.True(DatabaseHelper.FileExists(@"C:\MSSQL\SrvFiles_data.mdf", fStandIn.Server, StandIn.User, StandIn.Password));
            Assert.False(DatabaseHelper.FileExists(@"C:\MSSQL\none.mdf", fStandIn.Server, StandIn.User, StandIn.Password));
            Assert.True(DatabaseHelper.DirExists(@"C:\MSSQL", fStandIn.Server, StandIn.User, StandIn.Password));
            // GetDir returns one DirElement for each entry. SubDir holds the entry's name and File
            // marks entries that are files.
            List<DatabaseHelper.DirElement> lDir = DatabaseHelper.GetDir(@"C:\MSSQL", fStandIn.Server, StandIn.User, StandIn.Password);
            Assert.Contains(lDir, e => e.SubDir == "SrvFiles_data.mdf" && e.File);
        }

        [Fact]
        public void UserCountAndRefusedLogin()
        {
            Create("SrvUsers", "10");
            // With no connection open on SrvUsers the count is 0, and while lConn is open it is 1.
            // The connection GetDBUserCount uses for its own query is therefore not counted.
            Assert.Equal(0, DatabaseHelper.GetDBUserCount(fStandIn.Server, StandIn.User, StandIn.Password, "SrvUsers"));
            using (SqlConnection lConn = DatabaseHelper.CreateConnection(fStandIn.Server, StandIn.User, StandIn.Password, "SrvUsers"))
                Assert.Equal(1, DatabaseHelper.GetDBUserCount(fStandIn.Server, StandIn.User, StandIn.Password, "SrvUsers"));

            // A wrong password makes TestConn return false rather than throw.
            Assert.True(DatabaseHelper.TestConn(fStandIn.Server, StandIn.User, StandIn.Password));
            Assert.False(DatabaseHelper.TestConn(fStandIn.Server, StandIn.User, "wrong"));
            ServerItem lWrong = new ServerItem(fStandIn.Server, StandIn.User, "wrong");
            // LoadDatabases with a refused login leaves Databases empty instead of failing.
            lWrong.LoadDatabases(true);
            Assert.Empty(lWrong.Databases);
        }

        /// <summary>
        /// Counts rows in master..sysdatabases on aServer. The extended servers list shows this
        /// same number in its fourth column, so the expected value is queried live and databases
        /// made by other tests do not break the check.
        /// </summary>
        private int DatabaseCount(string aServer)
        {
            using (SqlConnection lConn = DatabaseHelper.CreateConnection(aServer, StandIn.User, StandIn.Password, "master"))
                return (int)DatabaseHelper.CreateCommand(lConn, "select count(*) from master..sysdatabases").ExecuteScalar();
        }

        [Fact]
        public void ServersExtendedListsEachServersDatabasesAndDrives()
        {
            // - A second server with its own disk, with a drive D, and a database of its own
            string lRoot = Path.Combine(Path.GetTempPath(), "standin-" + System.Guid.NewGuid().ToString("N"));
            // Because lRoot is passed to StandIn.Start, the second server gets a disk of its own.
            // The D folder is why its drive column below is expected to list D:\ after C:\.
            Directory.CreateDirectory(Path.Combine(lRoot, "D"));
            int lPort = StandIn.FreePort();
            // A second server process on a free port. It is killed in the finally block.
            System.Diagnostics.Process lSecond = StandIn.Start(lPort, lRoot);
            // Kept so the finally block can restore it, because the test adds a server to
            // Program.FullServerList.
            DatabaseList lServerList = Program.FullServerList;
            Form lMain = fStandIn.MainWindow();
            try
            {
                // "host,port" addresses the second process by its port.
                string lOther = "127.0.0.1," + lPort;
                Program.FullServerList.Servers.Add(new ServerItem(lOther, StandIn.User, StandIn.Password));
                Create("SrvExt", "10");
                using (SqlConnection lConn = DatabaseHelper.CreateConnection(lOther, StandIn.User, StandIn.Password, "master"))
                    DatabaseHelper.CreateCommand(lConn, "create database OtherDb").ExecuteNonQuery();

                // - As MainForm opens it from Surveillance
                ExtServersF lForm = new ExtServersF();
                lForm.MdiParent = lMain;
                lForm.Text = "Servers (extended)";
                lForm.Show();
                ListView lServers = (ListView)lForm.Controls.Find("ServersLV", true)[0];
                // Exactly two rows: the fixture's server and the added one, in list order,
                // matching lServerNames.
                Assert.Equal(2, lServers.Items.Count);
                string[] lServerNames = { fStandIn.Server, lOther };
                for (int i = 0; i < 2; i++)
                {
                    ListViewItem.ListViewSubItemCollection r = lServers.Items[i].SubItems;
                    // Columns 0 to 3 hold the server name, two "Yes" flags and the database count.
                    // Column 4 is not checked, and column 5 holds the drive list matched below.
                    Assert.Equal(new string[] { lServerNames[i], "Yes", "Yes", DatabaseCount(lServerNames[i]).ToString() },
                        new string[] { r[0].Text, r[1].Text, r[2].Text, r[3].Text });
                    Assert.Matches(i == 0 ? @"^C:\\ \d+$" : @"^C:\\ \d+, D:\\ \d+$", r[5].Text);
                }
                // The info box shows details of the first server.
                Assert.StartsWith("Server : " + fStandIn.Server, lForm.Controls.Find("InfoTB", true)[0].Text);

                // - Refresh clicked again while a refresh runs (in its message loop) lists no server twice
                //   (a click reaches only an enabled button; Mono's PerformClick doesn't ask)
                ToolStripButton lRefresh = (ToolStripButton)typeof(ExtServersF).GetField("Refreshbtn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lForm);
                // The 1 ms timer fires inside the message loop that the first refresh pumps. It
                // then clicks Refresh again only if the button is enabled, and the item count is
                // checked once both are done.
                Timer lClick = new Timer();
                lClick.Interval = 1;
                lClick.Tick += delegate { lClick.Stop(); if (lRefresh.Enabled) lRefresh.PerformClick(); };
                lClick.Start();
                lRefresh.PerformClick();
                Assert.Equal(2, lServers.Items.Count);
            }
            finally
            {
                // Disposing the main window also disposes ExtServersF, its MDI child.
                lMain.Dispose();
                Program.FullServerList = lServerList;
                lSecond.Kill();
                Directory.Delete(lRoot, true);
            }
        }
    }
}
