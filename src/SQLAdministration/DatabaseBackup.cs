/*
 * Runs one database backup: the constructor stores the server, backup file, database name and
 * optional completion handlers, IsValid checks that all three values are set, and Execute fills
 * the backup SQL template from ProgSettings with escaped values and hands it to a
 * SQLHelper.QueryThread connected to master.
 */
using System;

namespace SQLAdministration
{
    public class DatabaseBackup
    {
        public event SQLHelper.QueryThread.OnDoneEvent OnDone;
        public event SQLHelper.QueryThread.OnFinishedEvent OnFinished;
        
        string _filename = "";
        ServerItem _server = null;
        string _databasename = "";

        public DatabaseBackup ()
        {}

        public DatabaseBackup (ServerItem aServerItem, string afilename, string adatabasename, SQLHelper.QueryThread.OnDoneEvent aOnDone, SQLHelper.QueryThread.OnFinishedEvent aOnFinished)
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
            
            return true;
        }

        /// <summary>
        /// Returns false and does nothing when IsValid fails; true only means the statement was
        /// passed to DoWork, with any supplied handlers attached to the thread first.
        /// </summary>
        public bool Execute ()
        {
            if (IsValid())
            {
                SQLHelper.QueryThread iThread = new SQLHelper.QueryThread();
                iThread.Name = "Backup";
                if (OnDone != null) iThread.OnDone += new SQLHelper.QueryThread.OnDoneEvent(OnDone);
                if (OnFinished != null) iThread.OnFinished += new SQLHelper.QueryThread.OnFinishedEvent(OnFinished);
                iThread.Server = _server.Server;
                iThread.Database = _databasename;
                string iSQL = ProgSettings.GetDatabaseBackup ();
                // The bracketed form must be replaced before the bare one, or the bare replacement
                // would consume it; a name like a]b becomes the identifier [a]]b], while the bare
                // ¤1 is a string literal, so o'x becomes o''x.
                iSQL = iSQL.Replace ("[¤1]", "[" + _databasename.Replace ("]", "]]") + "]");
                iSQL = iSQL.Replace ("¤1", _databasename.Replace ("'", "''"));
                iSQL = iSQL.Replace ("¤2", _filename.Replace ("'", "''"));
                iThread.Timeout = 0;
                iThread.Onlyexecute = true;
                iThread.DoWork(iSQL, ProgSettings.GetConnectionString(_server.Server, "master", _server.Username, _server.Password));
                return true;
            }
            else return false;
        }
    }
}
