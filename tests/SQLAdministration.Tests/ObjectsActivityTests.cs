using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using SQLAdministration;
using SQLHelper;
using Xunit;

namespace SQLAdministration.Tests
{
    // Tables, Programmability, Search and User activity: what their windows read through DatabaseHelper and ProgSettings.
    [Collection("standin")]
    public class ObjectsActivityTests
    {
        const string Db = "ObjActDb";
        static bool fCreated = false;
        StandIn fStandIn;

        public ObjectsActivityTests(StandIn aStandIn)
        {
            fStandIn = aStandIn;
            if (!fCreated)
            {
                Run("master", "CREATE DATABASE " + Db);
                Run(Db, "CREATE TABLE Customer (CustomerId int NOT NULL, CustomerName varchar(40) NULL)");
                Run(Db, "CREATE TABLE Orders (OrderId int NOT NULL, OrderCustomer int NULL)");
                Run(Db, "CREATE VIEW CustomerView AS SELECT CustomerId, CustomerName FROM Customer");
                Run(Db, "CREATE TRIGGER OrdersIns ON Orders FOR INSERT AS UPDATE Customer SET CustomerName = 'auditmarker' WHERE CustomerId = 0");
                Run(Db, "INSERT INTO Customer (CustomerId, CustomerName) VALUES (1, 'Ann')");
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
            using (SqlCommand lCmd = new SqlCommand(aSQL, aConn))
                return lCmd.ExecuteScalar();
        }

        private void Run(string aDatabase, string aSQL)
        {
            using (SqlConnection lConn = Open(aDatabase, true))
                Run(lConn, aSQL);
        }

        // - The processes UserActivityF lists: spid -> database, and the current SQL of one
        private Dictionary<int, string> Processes(string aDatabase)
        {
            Dictionary<int, string> lResult = new Dictionary<int, string>();
            using (SqlConnection lConn = DatabaseHelper.CreateConnection(fStandIn.Server, StandIn.User, StandIn.Password, "master"))
            using (SqlDataReader lReader = DatabaseHelper.CreateCommand(lConn, ProgSettings.GetServerUserInformationSQL(aDatabase)).ExecuteReader())
                while (lReader.Read())
                    lResult[DatabaseHelper.FieldByName(lReader, "sPID").AsInteger()] = DatabaseHelper.FieldByName(lReader, "Databasename").AsString().Trim();
            return lResult;
        }

        [Fact]
        public void TablesAndTheirColumns()
        {
            string[] lTables = DatabaseHelper.GetTables(fStandIn.Server, StandIn.User, StandIn.Password, Db);
            Assert.Contains("Customer", lTables);
            Assert.Contains("Orders", lTables);
            Assert.DoesNotContain("CustomerView", lTables);

            ArrayList lFields = DatabaseHelper.GetTableinfo(fStandIn.Server, StandIn.User, StandIn.Password, Db, "Customer");
            Assert.Equal(2, lFields.Count);
            FieldInformation lId = (FieldInformation)lFields[0];
            FieldInformation lName = (FieldInformation)lFields[1];
            Assert.Equal(new object[] { "Customer", "CustomerId", "int", "int", 4 }, new object[] { lId.TableName, lId.FieldName, lId.UserType, lId.BaseType, lId.Length });
            Assert.Equal(new object[] { "CustomerName", "varchar", "varchar", 40 }, new object[] { lName.FieldName, lName.UserType, lName.BaseType, lName.Length });
        }

        [Fact]
        public void TriggersWithTheirText()
        {
            List<TriggerInfo> lTriggers = DatabaseHelper.GetTableTriggerinfo(fStandIn.Server, StandIn.User, StandIn.Password, Db, "Orders");
            Assert.Single(lTriggers);
            Assert.Equal("OrdersIns", lTriggers[0].Name);
            Assert.Contains("auditmarker", lTriggers[0].Text);
            Assert.Empty(DatabaseHelper.GetTableTriggerinfo(fStandIn.Server, StandIn.User, StandIn.Password, Db, "Customer"));
        }

        [Fact]
        public void ObjectSearchFindsTheViewWithItsTextAndTheFieldByPartOfItsName()
        {
            List<ProgrammabilityInfo> lViews = DatabaseHelper.GetProgrammabilityInfo(fStandIn.Server, StandIn.User, StandIn.Password, Db, "V");
            ProgrammabilityInfo lView = lViews.Find(delegate (ProgrammabilityInfo p) { return p.Name == "CustomerView"; });
            Assert.NotNull(lView);
            Assert.Contains("SELECT CustomerId", DatabaseHelper.GetSyscomments(fStandIn.Server, StandIn.User, StandIn.Password, Db, lView.Id.ToString()));

            ArrayList lFields = DatabaseHelper.GetFieldinfo(fStandIn.Server, StandIn.User, StandIn.Password, Db, "tomerNa");
            Assert.Single(lFields);
            Assert.Equal("Customer.CustomerName", ((FieldInformation)lFields[0]).TableName + "." + ((FieldInformation)lFields[0]).FieldName);
            ArrayList lTyped = DatabaseHelper.GetFieldTypeinfo(fStandIn.Server, StandIn.User, StandIn.Password, Db, "varch");
            Assert.Single(lTyped);
        }

        [Fact]
        public void CommentSearchFindsTheTriggerByAWordInItsText()
        {
            List<ProgrammabilityInfo> lFound = DatabaseHelper.GetProgrammabilityInfoComments(fStandIn.Server, StandIn.User, StandIn.Password, Db, "auditmarker");
            Assert.Single(lFound);
            Assert.Equal("OrdersIns", lFound[0].Name);
            Assert.Equal("TR", lFound[0].Type);
        }

        [Fact]
        public void AConnectionIsListedUnderItsDatabaseAndAllWithItsCurrentSQL()
        {
            using (SqlConnection lConn = Open(Db, false))
            {
                int lSpid = System.Convert.ToInt32(Run(lConn, "select @@spid"));
                Run(lConn, "select count(*) from Customer");

                Assert.Equal(Db, Processes(Db)[lSpid]);
                Assert.Equal(Db, Processes("(All)")[lSpid]);
                Assert.DoesNotContain(lSpid, Processes("master").Keys);

                using (SqlConnection lMaster = DatabaseHelper.CreateConnection(fStandIn.Server, StandIn.User, StandIn.Password, "master"))
                using (SqlDataReader lReader = DatabaseHelper.CreateCommand(lMaster, ProgSettings.GetCurrentSQL(lSpid)).ExecuteReader())
                {
                    Assert.True(lReader.Read());
                    Assert.Equal("select count(*) from Customer", DatabaseHelper.FieldByName(lReader, "EventInfo").AsString());
                }
            }
        }

        [Fact]
        public void KillEndsTheConnection()
        {
            ProgSettings.CheckUserFile(); // the program's start: usersql.xml holds the Kill SQL
            using (SqlConnection lConn = Open(Db, false))
            {
                int lSpid = System.Convert.ToInt32(Run(lConn, "select @@spid"));
                Assert.True(DatabaseHelper.KillProcess(fStandIn.Server, StandIn.User, StandIn.Password, "master", lSpid) >= 0);
                Assert.ThrowsAny<System.Exception>(() => Run(lConn, "select 1"));
                Assert.DoesNotContain(lSpid, Processes("(All)").Keys);
                Assert.Equal(-1, DatabaseHelper.KillProcess(fStandIn.Server, StandIn.User, StandIn.Password, "master", lSpid));
            }
        }
    }
}
