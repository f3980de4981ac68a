using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using SQLAdministration;


namespace SQLHelper
{
    /// <summary>
    /// The class declares no static fields, so no state carries over between calls; every method
    /// rebuilds its connection from the server, user, password and database arguments it receives.
    /// </summary>
    public class DatabaseHelper
    {
        // Split a SQL text in command and return ar array of strings which should be executed one at a time
        // The input must follow the following format:
        // cmd1 GO cmd2 go cmd3 Go cmd4 GO etc   
        public static string[] SplitStringOnGo(string aSQL)
        {
            // Collects the non-empty pieces in their original order; the pieces are not trimmed,
            // so any leading or trailing whitespace around each batch is kept.
            List<string> lSQLTmp = new List<string>();
            string[] lSQLSplitted, lSQLTmpSplit;
            string s;

            // All four letter casings of the separator are listed because String.Split compares
            // ordinally and would otherwise match only the exact casing given.
            lSQLSplitted = new string[] {"GO\r\n", "Go\r\n", "gO\r\n", "go\r\n"};
   

            // Example: "A\r\nGO\r\nB\r\ngo" splits on "GO\r\n" into "A\r\n" and "B\r\ngo"; the
            // second piece still carries its final "go" because no line break follows it, and the
            // loop below removes it.
            lSQLTmpSplit = aSQL.Split(lSQLSplitted, StringSplitOptions.RemoveEmptyEntries);

            foreach(string lSQL in lSQLTmpSplit)
            {
                // Remove all GO's and CR/LF from end of line
                s = lSQL.ToLower().EndsWith("\r\ngo") ? lSQL.Substring(0, lSQL.Length - 4) : lSQL;
                // A piece that held nothing but "\r\ngo" is empty after stripping and is dropped
                // here.
                if (s.Length > 0)
                {
                    lSQLTmp.Add(s);
                }
            }
            return lSQLTmp.ToArray();
        }

        // Update a database with a SQL text

        public static int GetDatabaseSQL(string aserver, string auser, string apw, string adatabase, int asqlnr)
        {

            // Holds the last positive row count reported by any batch; it stays 0 if no batch
            // affects rows and becomes -1 if anything throws.
            int retv = 0;

            try
            {
                // The script runs against the database named by adatabase, not against master.
                string lConnectionString = ProgSettings.GetConnectionString(aserver, adatabase, auser, apw);

                using (SqlConnection conn = new SqlConnection(lConnectionString))
                {
                    conn.Open();

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;

                    // The script is selected by number from ProgSettings and is split into batches
                    // here before execution.
                    string lSQL = ProgSettings.GetDatabaseSQL(asqlnr);

                    // Unlike SplitStringOnGo, this split matches only lowercase "go\r\n", so
                    // separators in other casings stay inside a batch and are sent to the server
                    // with it.
                    string[] sStrings = lSQL.Split(new string[] {"go\r\n"}, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string ls in sStrings)
                    {
                        // Strips a final "\r\ngo" that has no line break after it, then trims; for
                        // example "INSERT x\r\ngo" becomes "INSERT x", and a piece made only of
                        // whitespace becomes empty and is skipped.
                        string lSQLCommand = (ls.EndsWith("\r\ngo") ? ls.Substring(0, ls.Length - 4) : ls).Trim();
                        if (lSQLCommand.Length > 0)
                        {
                            // One SqlCommand is reused for every batch, and the batches run in
                            // order on the same open connection, so any session state set by one
                            // batch is seen by the next.
                            cmd.CommandText = lSQLCommand;
                            // ExecuteNonQuery reports -1 for statements that affect no rows, which
                            // is why only positive counts replace retv.
                            int ltmpRetv = cmd.ExecuteNonQuery();
                            if (ltmpRetv > 0)
                                retv = ltmpRetv;
                        }
                    }

                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                // Any failure, including one in a middle batch, yields -1; batches that ran
                // earlier are not rolled back by this method.
                retv = -1;
                ProgSettings.WriteError(e.Message);
            }
            return retv;
        }


        /// <summary>
        /// Sends a single statement built by ProgSettings.GetKillSQL for the given process id and
        /// returns the positive row count if one is reported, 0 otherwise, and -1 after logging a
        /// failure.
        /// </summary>
        public static int KillProcess(string aserver, string auser, string apw, string adatabase, int aprocessid)
        {

            int retv = 0;

            try
            {
                string lConnectionString = ProgSettings.GetConnectionString(aserver, adatabase, auser, apw);

                using (SqlConnection conn = new SqlConnection(lConnectionString))
                {
                    conn.Open();

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = ProgSettings.GetKillSQL(aprocessid);
                    int ltmpRetv = cmd.ExecuteNonQuery();
                    if (ltmpRetv > 0)
                        retv = ltmpRetv;
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                retv = -1;
                ProgSettings.WriteError(e.Message);
            }
            return retv;
        }


        // Helper function to get a database value from a field

        public static DataField FieldByName(SqlDataReader aReader, string aFieldName)
        {
            // Returns null when no column has the requested name, so every caller that chains
            // AsString or AsInteger relies on the query producing that column.
            DataField ldf = null;
            for (int i = 0; i < aReader.FieldCount; i++)
            {
                // Names are compared after upper-casing both sides, so "name", "Name" and "NAME"
                // all match the same column.
                if (aReader.GetName(i).ToUpper().Equals(aFieldName.ToUpper()))
                {
                    // The loop keeps going after a match, so if several columns share the name,
                    // the value from the last of them is returned.
                    ldf = new DataField();
                    // GetValue returns the raw column value, which is DBNull.Value for a SQL NULL;
                    // conversion is left to DataField.
                    ldf.Value = aReader.GetValue(i);
                }
            }
            return ldf;
        }


       
        // Create a connection and return it opened

        public static SqlConnection CreateConnection(string aserver, string auser, string apw, string adatabase)
        {
            // The connection is returned already open and belongs to the caller, who must dispose
            // it; every caller in this class does so with a using block.
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ProgSettings.GetConnectionString(aserver, adatabase, auser, apw); ;
            conn.Open();
            return conn;
        }

        // Create a command based on an open connection

        public static SqlCommand CreateCommand(SqlConnection aconn, string asql)
        {
            // The command only references the connection; it neither opens it nor disposes it, and
            // the caller disposes the command.
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = aconn;
            cmd.CommandText = asql;
            return cmd;
        }


        // Calculate the DatabaseSize

        public static long GetDBSize(string aserver, string auser, string apw, string adatabase, bool aLogFile)
        {
            // Stays 0 when no row has the wanted file id or when the query fails, since the error
            // is logged and not rethrown.
            long ldbsize = 0;

            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, adatabase))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetDatabaseSizeSQL());

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        // Column 0 is read as a 16-bit integer and column 1 as a 32-bit integer,
                        // so the query from GetDatabaseSizeSQL must return those exact SQL types
                        // or the typed getters throw.
                        int fileid = reader.GetInt16(0);

                        // With aLogFile set, only rows whose file id is 0 are used; otherwise only
                        // rows with file id 1; if several rows match, the last one read wins.
                        if (aLogFile)
                        {
                            if (fileid == 0)
                            {
                                ldbsize = reader.GetInt32(1);
                            }
                        }
                        else
                        {
                            if (fileid == 1)
                            {
                                ldbsize = reader.GetInt32(1);
                            }
                        }
                    }
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            // Evaluated left to right in long integer arithmetic: a value of 1000 gives 1000/128 =
            // 7, then 700, then 7, so the result is the truncated quotient by 128.
            return ldbsize/128 * 100 / 100;

        }

        /// <summary>
        /// Reads one property of a database through a query run in master; the property name is
        /// passed to the SQL builder and also used as the result column name, so the query must
        /// return a column named exactly after it.
        /// </summary>
        public static string GetDBProperty(string aserver, string auser, string apw, string adatabase, string aProperty)
        {
            string lPropety = "";

            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "MASTER"))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetDatabasePropertySQL(adatabase,aProperty));

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        // When several rows come back, the value from the last row is kept; no
                        // rows leaves the empty string.
                        lPropety = FieldByName(reader, aProperty).AsString();
                    }
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            return lPropety;

        }

        /// <summary>
        /// Counts users of a database by running the query in master; the first column of the last
        /// row read must be a 32-bit integer, and the count stays 0 when nothing is returned or the
        /// query fails.
        /// </summary>
        public static long GetDBUserCount(string aserver, string auser, string apw, string adatabase)
        {
            long luserCount = 0;


            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetDatabaseUsersSQL(adatabase));

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        luserCount = reader.GetInt32(0);
                    }

                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }


            return luserCount;
        }




        // Get all tables in specific database

        public static string[] GetTables(string aserver, string auser, string apw, string adatabase)
        {
            // Table names are gathered into one comma-joined string and split again at the end, so
            // a result of rows "a" and "b" becomes "a,b" and then the array ["a", "b"].
            string lTables = "";

            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, adatabase))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetDatabaseTablesSQL());

                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        if (lTables.Length != 0)
                            lTables += ',';
                        lTables += reader.GetString(0);
                    }
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            // An empty result, whether from no tables or from a logged failure, gives null rather
            // than an empty array, so callers must check for null.
            if (lTables.Length > 0){
                return lTables.Split(",".ToCharArray());}
            return null;

        }

        // Can a connection be made to the database server?
        public static bool TestConn(string aserver, string auser, string apw)
        {
            // The connection is created before the try so the finally block can always dispose it,
            // including on the early false return.
            SqlConnection conn = new SqlConnection();

            try
            {
                // The connect timeout is read from the user settings key
                // "ServerConnectionTimeOut"; if the key is missing, "2" is used.
                List<UserSettingsU.UserSetting> inifields = UserSettingsU.GetUserSettingsList();
                UserSettingsU.UserSetting lField = UserSettingsU.GetUserSettingsKey(inifields, "ServerConnectionTimeOut");
                string lconnectionTimeout;

                if (lField == null)
                    lconnectionTimeout = "2";
                else
                    lconnectionTimeout = lField.Value;
                    
                // This uses the timeout-specific connection string against master, so the test
                // needs no particular user database to exist.
                conn.ConnectionString = ProgSettings.GetTimeoutConnectionString(aserver, "master", auser, apw, lconnectionTimeout);

                // Only a failure in Open is turned into false; exceptions raised while reading the
                // settings or building the connection string are not caught here and reach the
                // caller after the connection is disposed.
                try
                {
                    conn.Open();
                }
                catch
                {
                    return false;
                };
            }
            finally
            {
                conn.Dispose();
            }
            return true;

        }


        // Get all databases on the database server

        public static string[] Databases(string aserver, string auser, string apw)
        {
            string lDatabases = "";

            try
            {
                // The quick connection test runs first, so when the server cannot be reached no
                // query is attempted and the method returns null.
                if (TestConn(aserver, auser, apw))
                {
                    // A second connection is opened through CreateConnection, using the regular
                    // connection string rather than the timeout one used by TestConn.
                    using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                    {
                        SqlCommand cmd = CreateCommand(conn, ProgSettings.GetDatabaseFileInfoSQL());

                        SqlDataReader reader = cmd.ExecuteReader();
                        while (reader.Read())
                        {
                            if (lDatabases.Length != 0)
                                lDatabases += ',';
                            // Names are comma-joined and split exactly as in GetTables, and an
                            // empty result again yields null.
                            lDatabases += reader.GetString(0);
                        }
                        cmd.Dispose();
                    }
                }

            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            if (lDatabases.Length > 0)
            {
                return lDatabases.Split(",".ToCharArray());
            }
            return null;

        }

        // Get all fields in a database
        public static ArrayList GetFieldinfo(string aserver, string auser, string apw, string adatabase, string afield)
        {        
            // The list is never null; on a failure it holds whatever rows were read before the
            // exception, possibly none.
            ArrayList lFieldInformationArray = new ArrayList();
                
            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, adatabase))
                {
                    // The afield value is passed to ProgSettings.GetDatabaseFieldSQL, and the
                    // query it builds must return the columns TableName, Name, UserType, BaseType
                    // and Length that are read below.
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetDatabaseFieldSQL(afield));
           
                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        string lTableName = FieldByName(reader,"TableName").AsString();
                        string lFieldname = FieldByName(reader,"Name").AsString();
                        string lFieldtype = FieldByName(reader,"UserType").AsString();
                        string lBaseType = FieldByName(reader,"BaseType").AsString();
                        // Length goes through AsInteger, and the other four columns through
                        // AsString, before all five are packed into a FieldInformation in that
                        // order.
                        int lLength = FieldByName(reader,"Length").AsInteger();
                        FieldInformation fi = new FieldInformation(lTableName, lFieldname, lFieldtype, lBaseType, lLength);
                        lFieldInformationArray.Add(fi);
                    }
                
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }
              
            return lFieldInformationArray;

        }

        // Get all fields in a field type
        public static ArrayList GetFieldTypeinfo(string aserver, string auser, string apw, string adatabase, string afield)
        {
            // Same row-to-FieldInformation mapping as GetFieldinfo, but the query comes from
            // GetDatabaseFieldTypeSQL, so it is selected by type instead of by field.
            ArrayList lFieldInformationArray = new ArrayList();

            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, adatabase))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetDatabaseFieldTypeSQL(afield));

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        string lTableName = FieldByName(reader, "TableName").AsString();
                        string lFieldname = FieldByName(reader, "Name").AsString();
                        string lFieldtype = FieldByName(reader, "UserType").AsString();
                        string lBaseType = FieldByName(reader, "BaseType").AsString();
                        int lLength = FieldByName(reader, "Length").AsInteger();
                        FieldInformation fi = new FieldInformation(lTableName, lFieldname, lFieldtype, lBaseType, lLength);
                        lFieldInformationArray.Add(fi);
                    }

                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            return lFieldInformationArray;

        }


         // Get all fields in a table
        public static ArrayList GetTableinfo(string aserver, string auser, string apw, string adatabase, string aTable)
        {        
            // Same row mapping as GetFieldinfo, with the column list of one table taken from
            // GetDatabaseTableDescSQL; a failure returns the rows collected so far.
            ArrayList lFieldInformationArray = new ArrayList();

            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, adatabase))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetDatabaseTableDescSQL(aTable));
                    
           
                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        string lTableName = FieldByName(reader,"TableName").AsString();
                        string lFieldname = FieldByName(reader,"Name").AsString();
                        string lFieldtype = FieldByName(reader,"UserType").AsString();
                        string lBaseType = FieldByName(reader,"BaseType").AsString();
                        int lLength = FieldByName(reader,"Length").AsInteger();
                        FieldInformation fi = new FieldInformation(lTableName, lFieldname, lFieldtype, lBaseType, lLength);
                        lFieldInformationArray.Add(fi);
                    }
                    cmd.Dispose();                
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            return lFieldInformationArray;
        }

        // Get programmability objects whose text contains a value
        public static List<ProgrammabilityInfo> GetProgrammabilityInfoComments(string aserver, string auser, string apw, string adatabase, string aText)
        {
            // Each match becomes a ProgrammabilityInfo holding name, id and type, with an empty
            // string as its second argument; the object text itself is fetched separately by
            // GetSyscomments.
            List<ProgrammabilityInfo> lProgrammabilityInfoArray = new List<ProgrammabilityInfo>();

            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, adatabase))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetCommentsTextSQL(aText));

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        string lName = FieldByName(reader, "Name").AsString();

                        // The type value is trimmed before use, so surrounding spaces in the
                        // column do not reach ProgrammabilityInfo.Type.
                        string lTyp = FieldByName(reader, "type").AsString().Trim();
                        int lId = FieldByName(reader, "Id").AsInteger();
                        ProgrammabilityInfo fi = new ProgrammabilityInfo(lName, "", lId);
                        fi.Type = lTyp;
                        lProgrammabilityInfoArray.Add(fi);
                    }
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            return lProgrammabilityInfoArray;
        }  



        // Get all programmabilityinfo in a database
        public static List<ProgrammabilityInfo> GetProgrammabilityInfo(string aserver, string auser, string apw, string adatabase, string aType)
        {        
            // Lists objects of the kind selected by aType, which is handed unchanged to
            // GetProgrammabilityinfoSQL; only the Name and Id columns are read, and the Type
            // property is left as set by the ProgrammabilityInfo constructor.
            List<ProgrammabilityInfo> lProgrammabilityInfoArray = new List<ProgrammabilityInfo>();
                
            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, adatabase))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetProgrammabilityinfoSQL(aType));
           
                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        string lName = FieldByName(reader,"Name").AsString();
                        int lId = FieldByName(reader, "Id").AsInteger();
                        ProgrammabilityInfo fi = new ProgrammabilityInfo(lName, "", lId);
                        lProgrammabilityInfoArray.Add(fi);
                    }
                    cmd.Dispose();      
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }
              
            return lProgrammabilityInfoArray;

        }

        // Get Syscomments in a database
        public static string GetSyscomments(string aserver, string auser, string apw, string adatabase, string aId)
        {        
            // The Text column of every row is appended in the order the reader returns it, so an
            // object stored across several rows comes back as one string; an id with no rows or a
            // failed query gives an empty string.
            StringBuilder lProgrammabilityInfo = new StringBuilder();
                
            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, adatabase))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetCommentsSQL(aId));
           
                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        lProgrammabilityInfo.Append(FieldByName(reader,"Text").AsString());
                        
                    }
                    cmd.Dispose();      
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }
              
            return lProgrammabilityInfo.ToString();

        }

        // Get text of Trigger
        public static List<TriggerInfo> GetTableTriggerinfo(string aserver, string auser, string apw, string adatabase, string aTable)
        {
            // Each row becomes a TriggerInfo built from its Name and text columns; the result is
            // an empty list, never null, when the table has no triggers or the query fails.
            List<TriggerInfo> lTriggerInfoArray = new List<TriggerInfo>();

            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, adatabase))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetDatabaseTableTriggerSQL(aTable));

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        string lTrigger = FieldByName(reader, "Name").AsString();
                        string lText = FieldByName(reader, "text").AsString();
                        TriggerInfo ltriggerinfo = new TriggerInfo(lTrigger, lText);
                        lTriggerInfoArray.Add(ltriggerinfo);
                    }
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            return lTriggerInfoArray;
        }  

        // Reindex table

        public static void GetReIndexTable(string aserver, string auser, string apw, string adatabase, string table)
        {
            // Nothing is returned, so callers cannot tell success from failure; errors are only
            // logged.
            try
            {

                using (SqlConnection conn = CreateConnection(aserver, auser, apw, adatabase))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetDatabaseTableReIndexSQL(table));
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }

            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }
        }

        // Shrink database - usefull after a lot of deletes
        public static long ShrinkDatabase(string aserver, string auser, string apw, string adatabase)
        {

            // After a successful shrink this holds the value GetDBSize reports with aLogFile set;
            // it stays 0 if connecting or shrinking fails.
            long logsize = 0;

            try
            {

                // The shrink runs on a connection to the database itself, opened outside the inner
                // try, so a failed Open goes straight to the outer catch.
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ProgSettings.GetConnectionString(aserver, adatabase, auser, apw); ;
                conn.Open();

                try
                {

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = ProgSettings.GetShrinkSQL(adatabase);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                }
                finally
                {
                    // The connection is disposed before GetDBSize runs, and GetDBSize opens a
                    // fresh connection of its own.
                    conn.Dispose();
                }

                // GetDBSize catches and logs its own errors and then returns 0, so a failure while
                // measuring does not reach the catch below.
                logsize = GetDBSize(aserver, auser, apw, adatabase, true);

            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            return logsize;
        }

        // Remove database - dangerous!!!

        public static void DropDatabase(string aserver, string auser, string apw, string adatabase)
        {

            // Connects to master rather than to the database being removed, and there is no catch,
            // so an error in Open or in the drop reaches the caller.
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ProgSettings.GetConnectionString(aserver, "master", auser, apw); 
            conn.Open();

            try
            {

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = ProgSettings.GetDropDatabaseSQL(adatabase);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

            }
            finally
            {
                // The finally block closes the connection whether or not the drop statement
                // succeeds.
                conn.Dispose();
            }

 
        }


        // Detach database from the server

        public static void DetachDatabase(string aserver, string auser, string apw, string adatabase)
        {

            // Same shape as DropDatabase: runs in master, disposes the connection in finally, and
            // lets every exception propagate.
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = ProgSettings.GetConnectionString(aserver, "master", auser, apw);
            conn.Open();

            try
            {

                SqlCommand cmd = new SqlCommand();
                cmd.Connection = conn;
                cmd.CommandText = ProgSettings.GetDetachDatabaseSQL(adatabase);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            finally
            {
                conn.Dispose();
            }

        }





        // Delete all logtransactions


        public static long TruncateLog(string aserver, string auser, string apw, string adatabase)
        {

            // Follows the same sequence as ShrinkDatabase: run the truncate SQL on the database's
            // own connection, close it, then report the size from GetDBSize with aLogFile set, or
            // 0 on failure.
            long logsize = 0;


            try
            {

                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ProgSettings.GetConnectionString(aserver, adatabase, auser, apw); ;
                conn.Open();

                try
                {

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = ProgSettings.GetTruncateSQL(adatabase);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                }
                finally
                {
                    conn.Dispose();
                }

                logsize = GetDBSize(aserver, auser, apw, adatabase, true);

            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            return logsize;

        }

        // Remove logfile 

        public static long RemoveLogFile(string aserver, string auser, string apw, string adatabase)
        {

            // The log-removal SQL runs from master, unlike TruncateLog, and the size is then read
            // through a new connection to the database itself.
            long logsize = 0;

            try
            {

                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ProgSettings.GetConnectionString(aserver, "master", auser, apw); ;
                conn.Open();

                try
                {

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = ProgSettings.GetRemoveLogSQL(adatabase);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                }
                finally
                {
                    conn.Dispose();
                }

                logsize = GetDBSize(aserver, auser, apw, adatabase, true);

            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);

            }

            return logsize;

        }

        //Get OWNER_V_CONSTANTS_DB description 
        public class OwnerDesc
        {
            /// <summary>
            /// The field defaults stand in for missing data: GetOwnerDesc returns them unchanged
            /// when its query yields no row, and both dates default to the moment the object is
            /// created.
            /// </summary>
            public string EjetAf = "";
            public string Desc = "";
            public DateTime Oprettet = DateTime.Now;
            public DateTime Opfolges = DateTime.Now;

        }

        /// <summary>
        /// Fills an OwnerDesc from the row returned by GetOwnerSQL, reading columns by position as
        /// string, string, date and date; the last row read wins, and on any error the partly
        /// filled or default object is still returned.
        /// </summary>
        public static OwnerDesc GetOwnerDesc(string aserver, string auser, string apw, string adatabase)
        {

            OwnerDesc retv = new OwnerDesc();

            try
            {

                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ProgSettings.GetConnectionString(aserver, adatabase, auser, apw); ;
                conn.Open();

                try
                {

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = ProgSettings.GetOwnerSQL();

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        // Positional getters need the exact SQL types, so a NULL or a different
                        // type in any of the four columns throws, the exception is logged, and the
                        // fields already set keep their new values.
                        retv.EjetAf = reader.GetString(0);
                        retv.Desc = reader.GetString(1);
                        retv.Oprettet = reader.GetDateTime(2);
                        retv.Opfolges = reader.GetDateTime(3);
                    }
                    cmd.Dispose();

                }
                finally
                {
                    conn.Dispose();
                }

            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            return retv;
        }

        /// <summary>
        /// Passes the whole OwnerDesc to ProgSettings.GetUpdateOwnerSQL, which builds the
        /// statement; this method only runs it and logs any error.
        /// </summary>
        public static void UpdateOwnerDesc(string aserver, string auser, string apw, string adatabase, OwnerDesc adesc)
        {

            try
            {

                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ProgSettings.GetConnectionString(aserver, adatabase, auser, apw); ;
                conn.Open();

                try
                {

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = ProgSettings.GetUpdateOwnerSQL(adesc);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                }
                finally
                {
                    conn.Dispose();
                }

            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

        }

        /// <summary>
        /// Runs the SQL from GetDropOwnerSQL against the named database, returning nothing and
        /// logging any failure.
        /// </summary>
        public static void DropOwnerDesc(string aserver, string auser, string apw, string adatabase)
        {

            try
            {
                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ProgSettings.GetConnectionString(aserver, adatabase, auser, apw); ;
                conn.Open();

                try
                {

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = ProgSettings.GetDropOwnerSQL();
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                }
                finally
                {
                    conn.Dispose();
                }

            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

        }

        /// <summary>
        /// Runs the SQL from GetCreateOwnerSQL and then, like ShrinkDatabase, returns the size
        /// GetDBSize reports with aLogFile set, or 0 if the create step fails.
        /// </summary>
        public static long CreateOwnerDesc(string aserver, string auser, string apw, string adatabase)
        {

            long logsize = 0;

            try
            {

                SqlConnection conn = new SqlConnection();
                conn.ConnectionString = ProgSettings.GetConnectionString(aserver, adatabase, auser, apw); ;
                conn.Open();

                try
                {

                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = ProgSettings.GetCreateOwnerSQL();
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                }
                finally
                {
                    conn.Dispose();
                }

                logsize = GetDBSize(aserver, auser, apw, adatabase, true);

            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            return logsize;
        }



        //Get all subdirectories on the database server - easier to use a stored procedure
        public class DirElement
        {
            /// <summary>
            /// Mutable holder for one directory listing row; the parameterless constructor leaves
            /// the defaults of empty name, depth 0 and not a file.
            /// </summary>
            private string _subdir = "";
            private int _depth = 0;
            private bool _file = false;

            public string SubDir
            {
                get{return _subdir;}
                set { _subdir = value; }
            }

            public int Depth
            {
                get { return _depth; }
                set { _depth = value; }
            }

            public bool File
            {
                get { return _file; }
                set { _file = value; }
            }

            public DirElement()
            {
            }

            public DirElement(string asubdir, int adepth, bool aFile)
            {
                _subdir = asubdir;
                _depth = adepth;
                _file = aFile;
            }

        }

        /// <summary>
        /// The query from GetDatabaseDiskList runs in master, and each row's subdirectory, depth
        /// and file columns become one DirElement in reader order.
        /// </summary>
        public static List<DirElement> GetDir(string path, string aserver, string auser, string apw)
        {
            List<DirElement> retv = new List<DirElement>();

            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetDatabaseDiskList(path));

                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string lName = FieldByName(reader, "subdirectory").AsString();
                        int lDepth = FieldByName(reader, "depth").AsInteger();
                        // Only a file value of exactly 1 counts as a file; any other number gives
                        // false.
                        bool lFile = FieldByName(reader, "file").AsInteger() == 1;

                        DirElement di = new DirElement(lName, lDepth,lFile);

                        retv.Add(di);
                    }
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            return retv;
        }

        // Test if directory exists

        public static bool DirExists(string path, string aserver, string auser, string apw)
        {

            // Starts as true and turns false only if an exception occurs, so an empty listing
            // still counts as existing.
            bool retv = true;

            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetDatabaseDiskList(path));

                    SqlDataReader reader = cmd.ExecuteReader();
                    // The rows are read only so that the query runs to the end; their content is
                    // ignored.
                    while (reader.Read())
                    {
                    }
                    cmd.Dispose();
                }
            }
            catch
            {
                retv = false;
            }

            return retv;

        }



        // Test if a file exists

        public static bool FileExists(string afilename, string aserver, string auser, string apw)
        {

            // The answer comes from the "File Exists" column; only the value 1 gives true, the
            // last row decides, and an error is logged and leaves false.
            bool retv = false;

            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetDatabaseFile(afilename));

                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        int lexists = FieldByName(reader, "File Exists").AsInteger();
                        retv = (lexists == 1);
                    }
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);

            }

            return retv;

        }

        // Server name 

        public static string ServerName(string aserver, string auser, string apw)
        {

            // Returns the Name column of the last row from GetServerName, or an empty string on
            // failure; GetShares uses it to build UNC paths.
            string lserver = "";


            try
            {

                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetServerName());

                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        lserver = FieldByName(reader, "Name").AsString();
                    }

                    cmd.Dispose();
                }

            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            return lserver;

        }



        // Test if a file is a primary file

        public static bool FileIsMDF(string afilename, string aserver, string auser, string apw)
        {

            bool risMDF = false;

            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                {
                    // The shared GetCheckPrimaryFile template takes the file name as ¤1 and a
                    // number as ¤2; here it is 0, FileGetDBName passes 2, and the data and log
                    // name lookups pass 3, and each caller reads different columns from the
                    // result.
                    string SQL = ProgSettings.GetCheckPrimaryFile();
                    SQL = SQL.Replace("¤1", afilename);
                    SQL = SQL.Replace("¤2", "0");

                    SqlCommand cmd = CreateCommand(conn, SQL);

                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        int lisMDF = FieldByName(reader, "IsMDF").AsInteger();
                        // Only an IsMDF value of 1 gives true; if several rows are returned, the
                        // last one decides.
                        risMDF = (lisMDF == 1);
                    }
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);

            }

            return risMDF;

        }

        // Delete a file

        public static bool DeleteFile(string afilename, string aserver, string auser, string apw)
        {

            // True means only that the delete statement ran without an exception; a failure is
            // logged and returns false.
            bool retv = true;

            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                {
                    string SQL = ProgSettings.GetDeleteFile();
                    SQL = SQL.Replace("¤1", afilename);
                    SqlCommand cmd = CreateCommand(conn, SQL);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                retv = false;
                ProgSettings.WriteError(e.Message);
            }

            return retv;

        }


        // Copy a file

        public static bool CopyFile(string afromfilename, string atofilename, string aserver, string auser, string apw)
        {

            bool retv = true;

            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                {
                    // ¤1 receives the source path and ¤2 the target path, both inserted as given.
                    string SQL = ProgSettings.GetFileCopy();
                    SQL = SQL.Replace("¤1", afromfilename);
                    SQL = SQL.Replace("¤2", atofilename);
                    SqlCommand cmd = CreateCommand(conn, SQL);
                    cmd.CommandTimeout = 0; // No timeout
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                // Any failure, including one raised by the copy itself, is logged and reported as
                // false.
                retv = false;
                ProgSettings.WriteError(e.Message);
            }

            return retv;

        }



        // Get database name of connected file
        public static string FileGetDBName(string afilename, string aserver, string auser, string apw)
        {

            string retv = "";
            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                {
                    string SQL = ProgSettings.GetCheckPrimaryFile();
                    SQL = SQL.Replace("¤1", afilename);
                    // With ¤2 set to 2 the result is scanned for the row whose property equals
                    // "Database name", compared without regard to case, and that row's Value is
                    // returned.
                    SQL = SQL.Replace("¤2", "2");

                    SqlCommand cmd = CreateCommand(conn, SQL);

                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        if ((FieldByName(reader, "property").AsString()).ToUpper().Equals(
                          "Database name".ToUpper()))
                        {
                            retv = FieldByName(reader, "Value").AsString();
                        }
                    }
                    cmd.Dispose();
                }

            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            return retv;

        }


        // Get database data name of connected file
        public static string FileGetDBDataName(string afilename, string aserver, string auser, string apw)
        {

            string retv = "";
            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                {
                    string SQL = ProgSettings.GetCheckPrimaryFile();
                    SQL = SQL.Replace("¤1", afilename);
                    // The template is called with 3 and the row with fileid 1 supplies the data
                    // file name, trimmed; FileGetDBLogName runs the same query and takes fileid 2.
                    SQL = SQL.Replace("¤2", "3");

                    SqlCommand cmd = CreateCommand(conn, SQL);

                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        if (FieldByName(reader, "fileid").AsInteger() == 1)
                        {
                            retv = FieldByName(reader, "filename").AsString().Trim();
                        }
                    }
                    cmd.Dispose();
                }

            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            return retv;
        }


        // Get database log name of connected file
        public static string FileGetDBLogName(string afilename, string aserver, string auser, string apw)
        {

            string retv = "";
            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                {
                    string SQL = ProgSettings.GetCheckPrimaryFile();
                    SQL = SQL.Replace("¤1", afilename);
                    SQL = SQL.Replace("¤2", "3");

                    SqlCommand cmd = CreateCommand(conn, SQL);

                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Same query and scan as FileGetDBDataName, but only the row with fileid 2
                        // is used.
                        if (FieldByName(reader, "fileid").AsInteger() == 2)
                        {
                            retv = FieldByName(reader, "filename").AsString().Trim();
                        }
                    }
                    cmd.Dispose();
                }

            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            return retv;

        }

        // Get database data name of backupfile



        public static string FileGetBackupDataName(string afilename, string aserver, string auser, string apw)
        {

            string retv = "";
            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                {
                    string SQL = ProgSettings.GetCheckBackupFile();
                    // Single quotes in the path are doubled so the path can sit inside a T-SQL
                    // string literal; for example a'b.bak becomes a''b.bak.
                    SQL = SQL.Replace("¤1", afilename.Replace("'", "''"));

                    SqlCommand cmd = CreateCommand(conn, SQL);

                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Of the files listed in the backup, only a row whose type is exactly "D"
                        // supplies the logical name, trimmed, and the last such row wins.
                        if (FieldByName(reader, "type").AsString() == "D")
                        {
                            retv = FieldByName(reader, "LogicalName").AsString().Trim();
                        }
                    }
                    cmd.Dispose();
                }

            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
                // On failure the result is "e|" followed by the error message, which lets a caller
                // tell an error from an empty name; FileGetBackupLogName returns an empty string
                // instead.
                return "e|"+e.Message;
            }

            return retv;

        }


        // Get database log name of backupfile

        public static string FileGetBackupLogName(string afilename, string aserver, string auser, string apw)
        {

            string retv = "";
            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                {
                    string SQL = ProgSettings.GetCheckBackupFile();
                    SQL = SQL.Replace("¤1", afilename.Replace("'", "''"));

                    SqlCommand cmd = CreateCommand(conn, SQL);

                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // Same backup query as FileGetBackupDataName, selecting the row whose type
                        // is "L"; errors are logged and give an empty string, with no "e|" prefix.
                        if (FieldByName(reader, "type").AsString() == "L")
                        {
                            retv = FieldByName(reader, "LogicalName").AsString().Trim();
                        }
                    }
                    cmd.Dispose();
                }

            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }

            return retv;

        }



        // Attach database


        public static string DatabaseAttach(string adbname, string adatafilename, string alogfilename, string aserver, string auser, string apw)
        {

            // Stays empty in every path that returns, because failures are not caught here and
            // reach the caller as exceptions.
            string retv = "";

            using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
            {


                    string SQL = ProgSettings.GetDatabaseAttach();
                    // The database name fills ¤1, the data file path ¤2 and the log file path ¤3,
                    // each inserted as given.
                    SQL = SQL.Replace("¤1", adbname);
                    SQL = SQL.Replace("¤2", adatafilename);
                    SQL = SQL.Replace("¤3", alogfilename);

                    SqlCommand cmd = CreateCommand(conn, SQL);
                    cmd.ExecuteNonQuery();

                    cmd.Dispose();

                
            }

            return retv;

        }


        // Make a database backup

        public static string DatabaseBackup(string afilename, string adatabase, string aserver, string auser, string apw)
        {

            string retv = "";

            // The backup runs on a connection to the database being backed up, not to master.
            using (SqlConnection conn = CreateConnection(aserver, auser, apw, adatabase))
            {

                string SQL = ProgSettings.GetDatabaseBackup();
                // The bracketed placeholder must be replaced first: a name such as a]b becomes
                // [a]]b] there, and only then are the remaining bare ¤1 marks filled with the
                // quote-doubled form; in the reverse order the plain replacement would also
                // consume the bracketed one.
                SQL = SQL.Replace("[¤1]", "[" + adatabase.Replace("]", "]]") + "]");
                SQL = SQL.Replace("¤1", adatabase.Replace("'", "''"));
                // The target path fills ¤2 with single quotes doubled so it stays valid inside a
                // string literal.
                SQL = SQL.Replace("¤2", afilename.Replace("'", "''"));

                SqlCommand cmd = CreateCommand(conn, SQL);
                cmd.ExecuteNonQuery();

                cmd.Dispose();


            }

            // Always the empty string, because errors are not caught here and reach the caller.
            return retv;

        }


        // Do a database restore

        public static string DatabaseRestore(string afilename, string adatabase, string adatafilename, string alogfilename, string adataname, string alogname, string aserver, string auser, string apw)
        {

            string retv = "";

            using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
            {

                string SQL = ProgSettings.GetDatabaseRestore();
                // Only ¤1 has closing brackets doubled; the backup path, the logical data name,
                // the data file path, the logical log name and the log file path fill ¤2 to ¤6
                // with single quotes doubled.
                SQL = SQL.Replace("¤1", adatabase.Replace("]", "]]"));
                SQL = SQL.Replace("¤2", afilename.Replace("'", "''"));
                SQL = SQL.Replace("¤3", adataname.Replace("'", "''"));
                SQL = SQL.Replace("¤4", adatafilename.Replace("'", "''"));
                SQL = SQL.Replace("¤5", alogname.Replace("'", "''"));
                SQL = SQL.Replace("¤6", alogfilename.Replace("'", "''"));

                SqlCommand cmd = CreateCommand(conn, SQL);
                cmd.ExecuteNonQuery();

                cmd.Dispose();


            }

            return retv;

        }



        // Get all disks on the database server

        public static ArrayList GetDisks(string aserver, string auser, string apw)
        {

            // Each row's first column is taken as a drive letter; for example "C" becomes a
            // DiskInformation whose FullName is "C:\".
            ArrayList lDisks = new ArrayList();

            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetDatabaseDiskFreeSQL());
           
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        string lDisk = reader.GetString(0);
                        DiskInformation di = new DiskInformation(lDisk);
                        di.FullName = lDisk + ":\\";
                        // Fetch receives the server credentials and is called for each disk before
                        // the next row is read, so disk details are filled in while this query's
                        // reader is still open.
                        di.Fetch(aserver, auser, apw);

                        lDisks.Add(di);
                    }
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }
              
            return lDisks;

        }


        // Get all shares on the database server

        public static ArrayList GetShares(string aserver, string auser, string apw)
        {

            // The server name is looked up on its own connection before the share query, and it
            // forms the host part of each share's UNC path.
            string lServer = ServerName(aserver, auser, apw);
            ArrayList lDisks = new ArrayList();
            
            try
            {
                using (SqlConnection conn = CreateConnection(aserver, auser, apw, "master"))
                {
                    SqlCommand cmd = CreateCommand(conn, ProgSettings.GetDatabaseDiskSharesList());
           
                    SqlDataReader reader = cmd.ExecuteReader();

                    // Nothing is added unless the first result set has at least one row; after
                    // that the loop walks every row of every result set.
                    if (reader.Read())
                    {
                        for (; ; )
                        {
                            string lDesc = FieldByName(reader, "Value").AsString();
                            string lData = FieldByName(reader, "Data").AsString();

                            // Only rows whose Data value starts with "Path=" describe a share
                            // folder; other rows are passed over.
                            if (lData.IndexOf("Path=") == 0)
                            {
                                lData = lData.Substring(5, lData.Length - 5);
                                // Example: Value "Docs - Item" with Data "Path=D:\Docs" gives the
                                // display name "Docs (D:\Docs)" and, for server SRV, the full name
                                // "\\SRV\Docs\"; a Value without " - Item" makes Substring throw,
                                // which ends the scan through the catch with the shares found so
                                // far.
                                lDesc = lDesc.Substring(0, lDesc.IndexOf(" - Item"));
                                string lDisk = lDesc + " (" + lData + ")";
                                DiskInformation di = new DiskInformation(lDisk);
                                di.FullName = @"\\" + lServer + @"\" + lDesc + @"\";
                                di.IsShare = true;
                                lDisks.Add(di);
                            }
                            // Moves to the next row of the current result set, or failing that to
                            // the first row of the next result set; when both are exhausted the
                            // loop ends.
                            if (reader.Read())
                            {
                                continue;
                            }
                            if (reader.NextResult())
                            {
                                if (reader.Read())
                                {
                                    continue;
                                }
                            }

                            break;
                        }
                    }
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }
              
            // On failure the list holds the shares added before the exception, possibly none, and
            // is never null.
            return lDisks;

        }
    }
}
