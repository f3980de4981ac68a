/*
 * Reads facts about a SQL Server instance through its master database. DiskInformation stands for
 * one drive or share and, in Fetch, finds its free space among the rows of the disk query that
 * ProgSettings supplies. ServerInformation turns each row of the server information query into one
 * "name : value" text line. Each call opens its own connection with the credentials passed in, and
 * exceptions are logged through ProgSettings.WriteError rather than thrown. FullName must be set
 * before Fetch, because it is the key matched against each row.
 */
using System;
using System.Data.SqlClient;
using SQLAdministration;

namespace SQLHelper
{
    // A drive or a share of the database server, with its free space.
    public class DiskInformation
    {
        private string fCaption;
        private string fFullName = "";
        private bool fIsShare = false;
        private long fFreeMB = -1;

        public DiskInformation(string aCaption)
        {
            fCaption = aCaption;
        }

        public string Caption { get { return fCaption; } }

        public string FullName
        {
            get { return fFullName; }
            set { fFullName = value; }
        }

        public bool IsShare
        {
            get { return fIsShare; }
            set { fIsShare = value; }
        }

        // - Free space in MB, -1 when unknown
        public long FreeMB { get { return fFreeMB; } }

        /// <summary>
        /// Leaves FreeMB unchanged when no row's first column matches FullName. When several rows
        /// match, the last one wins.
        /// </summary>
        public void Fetch(string aserver, string auser, string apw)
        {
            try
            {
                using (SqlConnection conn = DatabaseHelper.CreateConnection(aserver, auser, apw, "master"))
                {
                    SqlCommand cmd = DatabaseHelper.CreateCommand(conn, ProgSettings.GetDatabaseDiskSQL());
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        if (reader.GetValue(0).ToString().ToUpper().Equals(fFullName.ToUpper()))
                        {
                            // The free bytes arrive as a low and a high 32-bit part, and the mask
                            // keeps the low part unsigned. For example, low -1 and high 1 give
                            // 4294967295 + 2^32 = 8589934591 bytes, which integer division turns
                            // into 8191 MB.
                            long lLow = Convert.ToInt64(reader.GetValue(1)) & 0xFFFFFFFFL;
                            long lHigh = Convert.ToInt64(reader.GetValue(2));
                            fFreeMB = ((lHigh << 32) + lLow) / (1024 * 1024);
                        }
                    }
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
            }
        }
    }

    // The server's own description (xp_msver) as text.
    public class ServerInformation
    {
        private string fServer;
        private string fUser;
        private string fPassword;

        public ServerInformation(string aserver, string auser, string apw)
        {
            fServer = aserver;
            fUser = auser;
            fPassword = apw;
        }

        /// <summary>
        /// When the Name and Character_Value columns are not both found, the line joins every
        /// column with " : ". On failure, the error text is appended to whatever was built so far,
        /// so the caller still gets a string.
        /// </summary>
        public string MakeServerInfo()
        {
            string lResult = "Server : " + fServer + "\r\n\r\n";
            try
            {
                using (SqlConnection conn = DatabaseHelper.CreateConnection(fServer, fUser, fPassword, "master"))
                {
                    SqlCommand cmd = DatabaseHelper.CreateCommand(conn, ProgSettings.GetServerInformationSQL());
                    SqlDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        DataField lName = DatabaseHelper.FieldByName(reader, "Name");
                        DataField lValue = DatabaseHelper.FieldByName(reader, "Character_Value");
                        if (lName != null && lValue != null)
                            lResult += lName.AsString() + " : " + lValue.AsString() + "\r\n";
                        else
                        {
                            for (int i = 0; i < reader.FieldCount; i++)
                                lResult += (i > 0 ? " : " : "") + reader.GetValue(i).ToString();
                            lResult += "\r\n";
                        }
                    }
                    cmd.Dispose();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
                lResult += e.Message;
            }
            return lResult;
        }
    }
}
