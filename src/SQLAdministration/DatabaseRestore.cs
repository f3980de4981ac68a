/*
 * Runs one restore over a database that already exists. IsValid does real work as well as checking
 * input: it asks the server whether the backup file exists, reads the data and log names stored in
 * the backup, and loads the target database's current file names, caching all of these in fields.
 * Execute calls IsValid first, substitutes the cached values into the restore SQL template from
 * ProgSettings, and runs it on a SQLHelper.QueryThread against master.
 */
using System;
using System.Data.SqlClient;

namespace SQLAdministration
{
    public class DatabaseRestore
    {
        public event SQLHelper.QueryThread.OnDoneEvent OnDone;
        public event SQLHelper.QueryThread.OnFinishedEvent OnFinished;
        
        string _filename = "";
        ServerItem _server = null;
        string _databasename = "";
        string _datafilename = "";
        string _logfilename = "";
        string _error = "";
        
        
        /// <summary>
        /// Holds the message from the last helper call that reported an error; it is not cleared
        /// when a later validation succeeds.
        /// </summary>
        public string Error
        {
            get { return _error; }
        }
        
        Databasestructure _databasestructure = null;

        public DatabaseRestore ()
        {}

        public DatabaseRestore (ServerItem aServerItem, string afilename, string adatabasename, SQLHelper.QueryThread.OnDoneEvent aOnDone, SQLHelper.QueryThread.OnFinishedEvent aOnFinished)
        {
            _databasename = adatabasename;
            _filename = afilename;
            _server = aServerItem;
            OnDone = aOnDone;
            OnFinished = aOnFinished;
        }


        public bool IsValid ()
        {
            if (_server == null) return false;
            if (!(_filename.Length>0)) return false;
            if (!(_databasename.Length > 0)) return false;
            if (!SQLHelper.DatabaseHelper.FileExists(_filename, _server.Server, _server.Username, _server.Password)) return false;

            _datafilename = SQLHelper.DatabaseHelper.FileGetBackupDataName(_filename, _server.Server, _server.Username, _server.Password);
            // The helpers signal failure with an e| prefix: a result of e|Access denied sets Error
            // to Access denied and fails validation.
            if (_datafilename.IndexOf("e|") == 0)
            {
                _error = _datafilename.Substring(2);
                return false;
            }
            if (!(_datafilename.Length>0)) return false;

            _logfilename = SQLHelper.DatabaseHelper.FileGetBackupLogName(_filename, _server.Server, _server.Username, _server.Password);
            if (_logfilename.IndexOf("e|") == 0)
            {
                _error = _logfilename.Substring(2);
                return false;
            }
            if (!(_logfilename.Length>0)) return false;

            // The target database must already exist on the server; if either of its current file
            // names comes back empty, the restore is refused.
            _databasestructure = new Databasestructure();
            _databasestructure.Server = _server;
            _databasestructure.Name = _databasename;
            _databasestructure.GetDatabase();
            if (!(_databasestructure.Datafilename.Length > 0)) return false;
            if (!(_databasestructure.Logfilename.Length > 0)) return false;
            
            return true;
        }

        public bool Execute ()
        {
            if (IsValid())
            {
                SQLHelper.QueryThread iThread = new SQLHelper.QueryThread();
                iThread.Name = "Restore";
                if (OnDone != null) iThread.OnDone += new SQLHelper.QueryThread.OnDoneEvent(OnDone);
                if (OnFinished != null) iThread.OnFinished += new SQLHelper.QueryThread.OnFinishedEvent(OnFinished);
                iThread.Server = _server.Server;
                iThread.Database = _databasename;
                string iSQL = ProgSettings.GetDatabaseRestore ();
                // Only the database name has ] doubled, as an identifier; every file value is a
                // string literal with ' doubled. ¤3 and ¤5 carry the names read from the backup,
                // and ¤4 and ¤6 carry the target's current data and log files.
                iSQL = iSQL.Replace ("¤1", _databasename.Replace ("]", "]]"));
                iSQL = iSQL.Replace ("¤2", _filename.Replace ("'", "''"));
                iSQL = iSQL.Replace ("¤3", _datafilename.Replace ("'", "''"));
                iSQL = iSQL.Replace ("¤4", _databasestructure.Datafilename.Replace ("'", "''"));
                iSQL = iSQL.Replace ("¤5", _logfilename.Replace ("'", "''"));
                iSQL = iSQL.Replace ("¤6", _databasestructure.Logfilename.Replace ("'", "''"));
                iThread.Timeout = 0;
                iThread.Onlyexecute = true;
                SqlConnection.ClearAllPools(); // - RESTORE needs the database without our pooled connections
                iThread.DoWork(iSQL, ProgSettings.GetConnectionString(_server.Server, "master", _server.Username, _server.Password));
                return true;
            }
            else return false;
        }
    }
}
