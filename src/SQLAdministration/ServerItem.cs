/*
 * Holds one server's connection details and its lazily built list of databases. LoadDatabases
 * discards any previous list and, when a test connection succeeds, turns each row of the file-info
 * query on master into a Databasestructure. Owner, sizes, level, data file and creation date are
 * filled only when both FullAccess and the full-load flag are set. The status flags are fetched
 * for every database.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;


namespace SQLAdministration
{
    public class ServerItem : SQLAdminPluginInterface.ISQLAdminServer
    {
        private string server = "";
        private string user ="";
        private string pw = "";
        /// <summary>
        /// Starts true; when it is cleared, full loads fall back to the light load and skip the
        /// owner and size lookups.
        /// </summary>
        private bool _FullAccess = true;
        private List<Databasestructure> _databases = null;

        public ServerItem(string aServer, string aUsername, string aPassword)
        {
            server = aServer;
            user = aUsername;
            pw = aPassword;
        }

        public string Server
        {
            get { return server; }
            set { server = value; }
        }

        public string Username
        {
            get { return user; }
            set { user = value; }
        }

        public string Password
        {
            get { return pw; }
            set { pw = value; }
        }

        public bool FullAccess
        {
            get { return _FullAccess; }
            set { _FullAccess = value; }
        }

        public List<Databasestructure> Databases
        {
            get
            {
                // A list left empty because the server was unreachable is not null, so it is not
                // reloaded here; only LoadDatabases rebuilds it.
                if (_databases == null) LoadDatabases(false);
                return _databases;
            }
        }

        public void LoadDatabases(bool afullload)
        {
            // The new list is assigned before querying, so a failure part-way through leaves it
            // holding the databases read so far.
            _databases = new List<Databasestructure>();
            GetDatabases(afullload);
        }

        private void GetDatabases(bool afullload)
        {
            // When TestConn returns false, the list stays empty.
            if (SQLHelper.DatabaseHelper.TestConn(server, user, pw))
            {
                SqlConnection iConn = new SqlConnection();
                iConn.ConnectionString = ProgSettings.GetConnectionString(server, "master", user, pw);
                // Open sits outside the try, so if it throws there is nothing to close and the
                // exception reaches the caller.
                iConn.Open();
                try
                {
                    SqlCommand iCmd = new SqlCommand();
                    iCmd.Connection = iConn;
                    iCmd.CommandText = ProgSettings.GetDatabaseFileInfoSQL();

                    SqlDataReader iReader = iCmd.ExecuteReader();
                    while (iReader.Read())
                    { 
                        // Columns are read by position: 0 name, 1 data file, 2 level, 3 creation
                        // date, 4 database id. The query text from ProgSettings must keep this
                        // order.
                        string iName = iReader.GetValue(0).ToString();
                        string iDatafilename = iReader.GetValue(1).ToString();
                        string iLevel = iReader.GetValue(2).ToString();
                        int idbid = Convert.ToInt32 (iReader.GetValue(4).ToString());
                        
                        Databasestructure iDatabase = new Databasestructure();
                        iDatabase.Name = iName;
                        iDatabase.Server = this;
                        iDatabase.dbid = idbid;
                        if (_FullAccess && afullload)
                        {
                            SQLHelper.DatabaseHelper.OwnerDesc iOwnerdesc = SQLHelper.DatabaseHelper.GetOwnerDesc(server, user, pw, iName);
                            
                            iDatabase.Ejer = iOwnerdesc;
                            iDatabase.Datasize = SQLHelper.DatabaseHelper.GetDBSize(server, user, pw, iName, false).ToString();
                            iDatabase.Logsize = SQLHelper.DatabaseHelper.GetDBSize(server, user, pw, iName, true).ToString();
                            iDatabase.Level = iLevel;
                            iDatabase.Datafilename = iDatafilename;
                            iDatabase.Created = iReader.GetValue(3).ToString();
                        }

                        // Nine property lookups run for every database, plus three more (owner and
                        // two sizes) on a full load, each passing the server credentials.
                        iDatabase.IsDetached = SQLHelper.DatabaseHelper.GetDBProperty (server, user, pw, iName, "IsDetached");
                        iDatabase.IsShutdown = SQLHelper.DatabaseHelper.GetDBProperty (server, user, pw, iName, "IsShutdown");
                        iDatabase.IsSuspect = SQLHelper.DatabaseHelper.GetDBProperty (server, user, pw, iName, "IsSuspect");
                        iDatabase.IsOffline = SQLHelper.DatabaseHelper.GetDBProperty (server, user, pw, iName, "IsOffline");
                        iDatabase.IsInLoad = SQLHelper.DatabaseHelper.GetDBProperty (server, user, pw, iName, "IsInLoad");
                        iDatabase.IsInRecovery = SQLHelper.DatabaseHelper.GetDBProperty (server, user, pw, iName, "IsInRecovery");
                        iDatabase.IsNotRecovered = SQLHelper.DatabaseHelper.GetDBProperty (server, user, pw, iName, "IsNotRecovered");
                        iDatabase.IsEmergencyMode = SQLHelper.DatabaseHelper.GetDBProperty (server, user, pw, iName, "IsEmergencyMode");
                        iDatabase.IsInStandBy = SQLHelper.DatabaseHelper.GetDBProperty (server, user, pw, iName, "IsInStandBy");
                        _databases.Add(iDatabase);
                    }
                }
                finally
                {
                    iConn.Close();
                }
            }
        }
 }
}
