using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using SQLHelper;
using Xunit;

namespace SQLAdministration.Tests
{
    // The server tree's data against the SQL Server stand-in: databases with sizes and properties,
    // the server's files, user count and a refused login, through the program's own classes.
    [Collection("standin")]
    public class ServerTests
    {
        private StandIn fStandIn;

        public ServerTests(StandIn aStandIn)
        {
            fStandIn = aStandIn;
        }

        private Databasestructure Create(string aName, string aMaxSize)
        {
            Databasestructure lDb = new Databasestructure();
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
            Create("SrvList1", "10");
            Create("SrvList2", "-1");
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
                Assert.Equal("3", lDb.Datasize);
                Assert.Equal("1", lDb.Logsize);
                Assert.True(lDb.DBOk());
                Assert.Equal("Database : SrvList1 (dbid:" + lDb.dbid + ")", lDb.MakeTooltip());
                Assert.Equal(System.DateTime.Today, System.DateTime.Parse(lDb.Created).Date);
            }
            finally
            {
                File.Delete(FileUtils.GetServerFileName());
            }
        }

        [Fact]
        public void ServerFilesAndFolders()
        {
            Create("SrvFiles", "10");
            Assert.True(DatabaseHelper.FileExists(@"C:\MSSQL\SrvFiles_data.mdf", fStandIn.Server, StandIn.User, StandIn.Password));
            Assert.False(DatabaseHelper.FileExists(@"C:\MSSQL\none.mdf", fStandIn.Server, StandIn.User, StandIn.Password));
            Assert.True(DatabaseHelper.DirExists(@"C:\MSSQL", fStandIn.Server, StandIn.User, StandIn.Password));
            List<DatabaseHelper.DirElement> lDir = DatabaseHelper.GetDir(@"C:\MSSQL", fStandIn.Server, StandIn.User, StandIn.Password);
            Assert.Contains(lDir, e => e.SubDir == "SrvFiles_data.mdf" && e.File);
        }

        [Fact]
        public void UserCountAndRefusedLogin()
        {
            Create("SrvUsers", "10");
            Assert.Equal(0, DatabaseHelper.GetDBUserCount(fStandIn.Server, StandIn.User, StandIn.Password, "SrvUsers"));
            using (SqlConnection lConn = DatabaseHelper.CreateConnection(fStandIn.Server, StandIn.User, StandIn.Password, "SrvUsers"))
                Assert.Equal(1, DatabaseHelper.GetDBUserCount(fStandIn.Server, StandIn.User, StandIn.Password, "SrvUsers"));

            Assert.True(DatabaseHelper.TestConn(fStandIn.Server, StandIn.User, StandIn.Password));
            Assert.False(DatabaseHelper.TestConn(fStandIn.Server, StandIn.User, "wrong"));
            ServerItem lWrong = new ServerItem(fStandIn.Server, StandIn.User, "wrong");
            lWrong.LoadDatabases(true);
            Assert.Empty(lWrong.Databases);
        }
    }
}
