/*
 * Builds the SQL text and connection strings the program runs, and manages the user SQL file and
 * an error log, all as static helpers with no instance state. Each SQL getter loads an XML file on
 * every call (settings.xml beside the executable, or the user SQL file), takes the text of the
 * first matching node or falls back to a built-in default, and then replaces ¤n tokens with the
 * caller's values. Some getters return templates with their tokens left in place for the caller to
 * fill. CheckUserFile makes sure the user SQL file exists, which GetDatabaseSQL, GetKillSQL,
 * SaveUserSQL and GetDatabaseSQLFunctionName rely on, since XmlDocument.Load throws when the file
 * is absent. WriteError and GetErrors share the Errors.Txt log, and WriteError also records the
 * latest logged message in LastError.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using SQLHelper;

namespace SQLAdministration
{
	/// <summary>
	/// All members are static, so the class is used without instances; LastError is the only public
	/// field and is assigned only by WriteError.
	/// </summary>
	class ProgSettings
	{

		/// <summary>
		/// Older location of the user SQL file under the common application data folder; only
		/// CheckUserFile reads it, to migrate the file to the startup folder.
		/// </summary>
		private static string fOldFilePath = System.Windows.Forms.Application.CommonAppDataPath + "\\SQLAdmin\\"; 						
		private static string fOldUserFile = fOldFilePath + "usersql.xml";
		
		/// <summary>
		/// Settings source for nearly all SQL getters; a missing or malformed file makes
		/// XmlDocument.Load throw in every getter that reads it.
		/// </summary>
		private static string fSettingsFile = System.Windows.Forms.Application.StartupPath + "\\settings.xml";
		/// <summary>
		/// Log written by WriteError and read back by GetErrors; it is deleted once it passes 60000
		/// bytes.
		/// </summary>
		private static string fErrorFile = System.Windows.Forms.Application.StartupPath + "\\Errors.Txt";
		/// <summary>
		/// Holds the last message WriteError accepted; messages WriteError filters out leave the
		/// earlier value in place.
		/// </summary>
		public static string LastError = ""; 
		private static string lfUserFile = System.Windows.Forms.Application.StartupPath + "\\usersql.xml";
		private static string lflocalUserFile = System.Windows.Forms.Application.StartupPath + "\\usersql.xml";
		/// <summary>
		/// Template copied into place by CheckUserFile when no user SQL file exists yet.
		/// </summary>
		private static string fBaseUserFile = System.Windows.Forms.Application.StartupPath + "\\Baseusersql.xml";
		public static string GetUserFileName()
		{
			if(File.Exists(lflocalUserFile))
				return lflocalUserFile;
			else
				return lfUserFile;
		}

		

		/// <summary>
		/// Same as GetConnectionString but with a Connect Timeout value; the settings nodes are
		/// ConnectionstringTest and TrustedConnectionstringTest, so test connections can use
		/// templates separate from normal ones.
		/// </summary>
		public static string GetTimeoutConnectionString(string aServer, string aDatabase, string aUser, string aPassword, string aTimeout)
		{
			// Tokens: ¤1 server, ¤2 database, ¤3 user, ¤4 password, ¤5 timeout; the trusted
			// template has no ¤3 or ¤4, so those replacements do nothing there.
			string lResult = "Data Source=¤1;Initial Catalog=¤2;User ID=¤3;Password=¤4;Connect Timeout=¤5";
			//Default fordbindelsesstreng.

			if (aUser.Equals("Trusted"))
				lResult = "Data Source=¤1;Initial Catalog=¤2;Trusted_Connection=Yes;Connect Timeout=¤5";

			// The XML is loaded again on each call, so a change to settings.xml applies on the
			// next call without restarting the program.
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			
				// The literal user name "Trusted" (case-sensitive) picks both the
				// integrated-security default and the trusted XPath; a null aUser throws
				// NullReferenceException here.
				XmlNodeList lNodes = null;

			if (aUser.Equals("Trusted"))
				lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/TrustedConnectionstringTest");
			else
				lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/ConnectionstringTest");
			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				// If several nodes match, only the first is used; with no match the built-in
				// default above stays.
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}

			// A node that is present but empty yields an empty string, which skips the
			// replacements and is returned as is.
			if(lResult.Length > 0)
			{
				lResult = lResult.Replace("¤1", aServer);
				lResult = lResult.Replace("¤2", aDatabase);
				lResult = lResult.Replace("¤3", aUser);
				// The password is wrapped in double quotes with inner quotes doubled, e.g. a"b
				// becomes "a""b", so the value parses as a single quoted item in the connection
				// string.
				lResult = lResult.Replace("¤4", "\"" + aPassword.Replace("\"", "\"\"") + "\"");
				lResult = lResult.Replace("¤5", aTimeout);
			}

			return lResult;
		}
		/// <summary>
		/// Example: ("srv", "db", "sa", "pw") with no Connectionstring node gives Data
		/// Source=srv;Initial Catalog=db;User ID=sa;Password="pw"; with aUser "Trusted" it gives
		/// Data Source=srv;Initial Catalog=db;Trusted_Connection=Yes.
		/// </summary>
		public static string GetConnectionString(string aServer, string aDatabase, string aUser, string aPassword)
		{
			string lResult = "Data Source=¤1;Initial Catalog=¤2;User ID=¤3;Password=¤4";
			//Default fordbindelsesstreng.

			if (aUser.Equals("Trusted"))
				lResult =  "Data Source=¤1;Initial Catalog=¤2;Trusted_Connection=Yes";

			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			
			XmlNodeList lNodes = null;
			// Trusted and SQL logins read different settings nodes, so each can be overridden
			// separately.
			if (aUser.Equals("Trusted"))
				lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/TrustedConnectionstring");
			else
				lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/Connectionstring");
			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}

			if(lResult.Length > 0)
			{
				lResult = lResult.Replace("¤1", aServer);
				lResult = lResult.Replace("¤2", aDatabase);
				lResult = lResult.Replace("¤3", aUser);
				lResult = lResult.Replace("¤4", "\"" + aPassword.Replace("\"", "\"\"") + "\"");
			}

			return lResult;
		}

        /// <summary>
        /// Skriver fejl til fejlloggen.
        /// </summary>
        /// <param name="aErrorStr"></param>
        public static void WriteError(string aErrorStr)
        {
            //ignorer System.Data.SqlTypes.SqlNullValueException
            var sqlNullValueException = "Data is Null. This method or property cannot be called on Null values.";
            // Messages equal to these strings, or empty, are neither logged nor stored in
            // LastError; the comparison is exact and case-sensitive, so a message with any extra
            // text is still logged.
            var objectNameException = "Invalid object name 'SQLAdministration'.";
            var emptyError = "";
            if (!aErrorStr.Equals(sqlNullValueException) &&
                !aErrorStr.Equals(objectNameException) &&
                !aErrorStr.Equals(emptyError))
            {
                    // LastError changes only for messages that pass the filter.
                    LastError = aErrorStr;
                    if (File.Exists(fErrorFile))
                    {
                        // Size check before writing: a log over 60000 bytes is deleted, so the new
                        // message starts a fresh file rather than being appended.
                        var f = new FileInfo(fErrorFile);
                        if (f.Length > 60000)
                            File.Delete(fErrorFile);
                    }

                    // After a possible delete, the file is created for the first line or appended
                    // to; in both cases the message is written followed by a line break.
                    if (!File.Exists(fErrorFile))
                    {
                        using (var w = File.CreateText(fErrorFile))
                        {
                            w.WriteLine(aErrorStr);
                        }
                    }
                    else
                    using (var w = File.AppendText(fErrorFile))
                    {
                        w.WriteLine(aErrorStr);
                    }
                
            }
        }

		/// <summary>
		/// Returns the log's lines, each followed by CRLF; returns "(No errors found)" only when
		/// the file is absent, and an existing empty file gives "".
		/// </summary>
		public static string GetErrors()
		{
			string lResult = "";
			if (File.Exists(fErrorFile))
			{
				using (StreamReader sr = new StreamReader(fErrorFile))
				{
					string line;

					while ((line=sr.ReadLine()) != null) 
					{
						// Rejoining with CRLF normalises whatever line endings the file held.
						lResult += line + "\r\n";
					}
				}
			}
			else
				lResult = "(No errors found)";
			return lResult;
		}


		/// <summary>
		/// Kopierer usersql.xml til den nye sti.
		/// </summary> 
		public static void CheckUserFile()
		{
			// Migration runs only when the old folder exists, and a file is copied only when the
			// destination is missing, so an existing file in the startup folder is never
			// overwritten.
			if (Directory.Exists(fOldFilePath))
			{
				if (File.Exists(fOldUserFile))
				{
					if (!File.Exists(GetUserFileName()))
					{
						File.Copy(fOldUserFile, GetUserFileName());
					}
				}
				// The same copy-if-missing rule applies to the server file whose paths FileUtils
				// provides.
				if (File.Exists(FileUtils.fOldserverFile))
				{
					if (!File.Exists(FileUtils.GetServerFileName()))
					{
						File.Copy(FileUtils.fOldserverFile, FileUtils.GetServerFileName());
					}
				}
			}

			// Final fallback: if no user SQL file exists yet, the base template is copied in;
			// File.Copy throws if Baseusersql.xml is also missing.
			if (!File.Exists(GetUserFileName()))
			{
				File.Copy(fBaseUserFile, GetUserFileName());
			}
		}

		/// <summary>
		/// Slet eksisterende sql's og copier nye sql's ind.
		/// </summary>
		/// <param name="anewfile">Filenavn på de nye SQL.</param>
		public static void ImportUserSQL(string anewfile)
		{
			// A missing source file makes the call a no-op, leaving the current user SQL file
			// intact.
			if (File.Exists(anewfile))
			{
				string lUserFile = GetUserFileName();
				// The existing file is deleted first because File.Copy without the overwrite flag
				// throws when the destination exists.
				if (File.Exists(lUserFile))
					File.Delete(lUserFile);
				File.Copy(anewfile, lUserFile);
			}
		}
		
		/// <summary>
		/// copier eksisterende SQL's.
		/// </summary>
		/// <param name="anewfile">Filenavn som der skal kopieres til</param>
		public static void ExportUserSQL(string anewfile)
		{
			// Deletes the target first for the same reason as in ImportUserSQL; File.Copy throws
			// if the user SQL file does not exist.
			if (File.Exists(anewfile))
				File.Delete(anewfile);
			File.Copy(GetUserFileName(), anewfile);
		}

		/// <summary>
		/// Returns the query text without substitutions, from the Database/Files node or the
		/// default.
		/// </summary>
		public static string GetFilesSQL()
		{
			string lResult = "select * from sysfiles";

			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/Database/Files");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}
			return lResult;
		}

		public static string GetShrinkSQL(string aDatabase)
		{
			// ¤1 occurs twice in the default; String.Replace fills every occurrence with
			// aDatabase.
			string lResult = "declare @name Varchar(255) select @name= sysfiles.name from sysfiles (NOLOCK) where groupid = 1 select @name = rTRIM(@name) DUMP TRANSACTION ¤1 WITH NO_LOG  DBCC SHRINKFILE(@name  ,1) DUMP TRANSACTION ¤1 WITH NO_LOG";

			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/Truncate/ShrinkSQL");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}
			
			if(lResult.Length > 0)
				lResult = lResult.Replace("¤1", aDatabase);

			return lResult;
		}

		public static string GetDatabaseCreate()
		{
			// Returned with its tokens (¤1 to ¤9, ¤A, ¤B) untouched; the caller must substitute
			// them before the text can run.
			string lResult = "CREATE DATABASE ¤1  ON ( NAME = ¤2, FILENAME = '¤3', MAXSIZE = ¤4, SIZE = ¤A, FILEGROWTH = ¤5 ) LOG ON ( NAME = '¤6', FILENAME = '¤7', MAXSIZE = ¤8, SIZE = ¤B, FILEGROWTH = ¤9 )";

			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/Database/CreateSQL");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}

			return lResult;
		}
		public static string GetDatabaseUpdateFile()
		{
			// Returned with ¤1 to ¤3 unfilled, like the other UpdateFile, UpdateMaxSize and
			// UpdateSize templates.
			string lResult = "ALTER DATABASE [¤1] MODIFY FILE (NAME = '¤2', FILEGROWTH = ¤3)";

			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/Database/UpdateFileSQL");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}

			return lResult;
		}
		public static string GetDatabaseUpdateMaxSize()
		{
			string lResult = "ALTER DATABASE [¤1] MODIFY FILE (NAME = '¤2', MAXSIZE = ¤3)";

			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/Database/UpdateMaxSizeSQL");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}

			return lResult;
		}
		public static string GetDatabaseUpdateSize()
		{
			string lResult = "ALTER DATABASE [¤1] MODIFY FILE (NAME = '¤2', SIZE = ¤3)";

			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/Database/UpdateSizeSQL");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}

			return lResult;
		}

		
		public static string GetDropDatabaseSQL(string aDatabase)
		{
			// aDatabase is placed into the text as given, without brackets or quote doubling.
			string lResult = "drop database ¤1";

			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/Database/DropSQL");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}

			if(lResult.Length > 0)
				lResult = lResult.Replace("¤1", aDatabase);

			return lResult;
		}

		public static string GetDetachDatabaseSQL(string aDatabase)
		{
			// ¤1 sits inside single quotes, and aDatabase is inserted without doubling any quotes
			// it contains.
			string lResult = "sp_detach_db '¤1', 'true'";

			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/Database/DetachSQL");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}

			if(lResult.Length > 0)
				lResult = lResult.Replace("¤1", aDatabase);

			return lResult;
		}

		public static string GetTruncateSQL(string aDatabase)
		{
			// Same shape as the GetShrinkSQL default, but selects the file with groupid 0 and
			// passes 1000 instead of 1 to SHRINKFILE.
			string lResult = "declare @name Varchar(255)  select @name= sysfiles.name from sysfiles (NOLOCK) where groupid = 0 select @name = rTRIM(@name)DUMP TRANSACTION ¤1 WITH NO_LOG  DBCC SHRINKFILE(@name  ,1000) DUMP TRANSACTION ¤1 WITH NO_LOG";
						
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/Truncate/SQL");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}
			
			if(lResult.Length > 0)
				lResult = lResult.Replace("¤1", aDatabase);

			return lResult;
		}
		public static string GetRemoveLogSQL(string aDatabase)
		{
			// ¤1 appears both as a database prefix and inside the dynamically built command
			// string; Replace fills all of them with the same name.
			string lResult = "declare @logname Varchar(255)  declare @dataname Varchar(255)  declare @cmd as VarChar(3000)  select @logname= filename from ¤1..sysfiles (NOLOCK)  where groupid = 0 select @logname = rTRIM(@logname)  select @dataname= filename from ¤1..sysfiles (NOLOCK)   where groupid = 1 select @dataname = rTRIM(@dataname)  set @cmd = 'EXEC sp_detach_db ''¤1'', ''true''   EXEC xp_cmdshell ''MOVE /Y \"'+@logname+'\" \"'+@logname+'_\"''  EXEC sp_attach_single_file_db @dbname = ''¤1'', @physname = '''+@dataname+''''  exec(@cmd)   ";
						
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/Truncate/LogRename");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}
			
			if(lResult.Length > 0)
				lResult = lResult.Replace("¤1", aDatabase);

			return lResult;
		}

		public static string GetDatabaseFileInfoSQL()
		{
			// Returned unchanged; the result comes entirely from the settings node or this
			// default.
			string lResult = "select Name, filename, cmptlevel,dbid from sysdatabases (NOLOCK)";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/DatabaseFileInfo/SQL");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}
			return lResult;
		}

		public static string GetDatabaseSizeSQL()
		{
			string lResult = "select groupid, size from sysfiles (NOLOCK)";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/DatabaseSize/SQL");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}
			return lResult;
		}
		
		public static string GetDatabaseUsersSQL(string adataname)
		{
			// ¤1 is filled with adataname; the default counts rows in sysprocesses whose dbid
			// matches that database name.
			string lResult = "select count(*) as Antal from sysprocesses (NOLOCK) where dbid = (select dbid from SysDatabases (NOLOCK) where name = '¤1')";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/DatabaseSize/UserCount");

			//der skal kun være 1 node.	
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}

			if(lResult.Length > 0)
				lResult = lResult.Replace("¤1", adataname);

			return lResult;
		}

		public static string GetServerUserInformationSQL(string adatabase)
		{
			string lResult = "select hostname, program_name, nt_username, loginame, '¤1' as Databasename, sPID from master.dbo.sysprocesses (NOLOCK) where dbid = (select dbid from master.dbo.SysDatabases (NOLOCK) where name = '¤1')";
			// The exact string "(All)" switches both the default query and the settings node to a
			// form with no database filter that looks up each process's database name.
			if ( adatabase.Equals("(All)") )
				lResult = "select hostname, program_name, nt_username, loginame, (select min(name) from master.dbo.SysDatabases DB (NOLOCK) where DB.dbid = SP.DBID) as Databasename, sPID from master.dbo.sysprocesses SP (NOLOCK)";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes;
			if ( adatabase.Equals("(All)") )
				lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/ServerInformation/UserAllActivity");
			else
				lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/ServerInformation/UserActivity");

			//der skal kun være 1 node.	
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}
				
			// ¤1 is still replaced when adatabase is "(All)"; a template without ¤1 is unchanged
			// by this.
			if(lResult.Length > 0)
				lResult = lResult.Replace("¤1", adatabase);

			return lResult;
		}
		
		/// <summary>
		/// The int process id is turned into text with ToString, so apid 53 gives "dbcc
		/// inputbuffer(53)" with the default.
		/// </summary>
		public static string GetCurrentSQL(int apid)
		{
			string lResult = "dbcc inputbuffer(¤1)";

			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/ServerInformation/CurrentSQL");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}
				
			if(lResult.Length > 0)
				lResult = lResult.Replace("¤1", apid.ToString());

			return lResult;
		}
		public static string GetServerInformationSQL()
		{
			string lResult = "xp_msver";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/ServerInformation/SQL");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}
			
			return lResult;
		}
		
		public static string GetOwnerSQL()
		{
			string lResult = "select * from SQLAdministration (NOLOCK)";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/Administration/Owner/FindSQL");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}
			return lResult;
		}
		public static string GetCreateOwnerSQL()
		{
			string lResult = "create table SQLAdministration (EjetAf VarChar(250) NULL,Info Varchar(250) NULL,Oprettet DateTime NULL,Opfolges DateTime NULL)";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			// SelectSingleNode returns the first match or null, which gives the same
			// first-node-wins result as the SelectNodes pattern used above.
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Administration/Owner/CreateSQL");

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.InnerText;
			}
			return lResult;
		}

		public static string GetUpdateOwnerSQL(DatabaseHelper.OwnerDesc adesc)
		{
			// ¤1 and ¤2 are quoted string values, ¤3 and ¤4 receive dates.
			string lResult = "update SQLAdministration Set EjetAf = '¤1',Info= '¤2',Oprettet= '¤3',Opfolges= '¤4'";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNodeList lNodes = lxmlDoc.DocumentElement.SelectNodes("/Settings/Administration/Owner/UpdateSQL");

			//der skal kun være 1 node.
			if(lNodes != null)
			{	
				if (lNodes.Count > 0)
					lResult = lNodes[0].InnerText;
			}
			
			if(lResult.Length > 0)
			{
				// A null EjetAf makes String.Replace remove ¤1 entirely, giving EjetAf = '';
				// otherwise single quotes are doubled.
				lResult = lResult.Replace("¤1", adesc.EjetAf == null ? null : adesc.EjetAf.Replace("'", "''"));
				// An empty Desc becomes a single space; a null Desc throws NullReferenceException
				// on the Length check.
				if (adesc.Desc.Length > 0)
					lResult = lResult.Replace("¤2", adesc.Desc.Replace("'", "''"));
				else
					lResult = lResult.Replace("¤2", " ");
				// Dates are built as year-month-day without zero padding, e.g. 7 March gives
				// "-3-7" after the year rather than "-03-07".
				lResult = lResult.Replace("¤3", adesc.Oprettet.Year.ToString() + "-" + adesc.Oprettet.Month.ToString() + "-" + adesc.Oprettet.Day.ToString());
				lResult = lResult.Replace("¤4", adesc.Opfolges.Year.ToString() + "-" + adesc.Opfolges.Month.ToString() + "-" + adesc.Opfolges.Day.ToString());
			}
			return lResult;
		}
		public static string GetDropOwnerSQL()
		{
			string lResult = "drop table SQLAdministration";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Administration/Owner/DropSQL");

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.InnerText;
			}
			return lResult;
		}
		
		/// <summary>
		/// Reads the user SQL file, not settings.xml; asqlnr picks the node name, e.g. 4 selects
		/// /Settings/Administration/Database/SQL4, and the default string is returned when that
		/// node is missing.
		/// </summary>
		public static string GetDatabaseSQL(int asqlnr)
		{
			string lResult = "sp_addAlias 'LanleRia', 'dbo'";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(GetUserFileName());
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Administration/Database/SQL" + asqlnr.ToString());

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.InnerText;
			}
			return lResult;
		}


		public static string GetKillSQL(int aProcessid)
		{
			string lResult = "Kill ¤1";
			
			XmlDocument lxmlDoc = new XmlDocument();
			// Unlike most getters, this one reads its override from the user SQL file rather than
			// settings.xml.
			lxmlDoc.Load(ProgSettings.GetUserFileName());
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/ServerInformation/Kill");

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.InnerText;
			}
			if(lResult.Length > 0)
				lResult = lResult.Replace("¤1", aProcessid.ToString());
			return lResult;
		}


		/// <summary>
		/// Only updates a numbered node that already exists; a missing node is not created, and the
		/// file is saved back with unchanged content.
		/// </summary>
		public static void SaveUserSQL(int asqlnr, string aname, string asql)
		{
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(ProgSettings.GetUserFileName());
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Administration/Database/SQL" + asqlnr.ToString());

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lNode.InnerText = asql;
				// The display name is stored in the node's first attribute, which
				// GetDatabaseSQLFunctionName reads back.
				lNode.Attributes[0].Value = aname;
			}
			// The saved document is written back to the same path it was loaded from.
			lxmlDoc.Save(ProgSettings.GetUserFileName());

		}



		/// <summary>
		/// Returns the first attribute of the numbered node; when the node is missing it returns
		/// the same default string as GetDatabaseSQL.
		/// </summary>
		public static string GetDatabaseSQLFunctionName(int asqlnr)
		{
			string lResult = "sp_addAlias 'LanleRia', 'dbo'";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(GetUserFileName());
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Administration/Database/SQL" + asqlnr.ToString());

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.Attributes[0].Value;
			}
			return lResult;
		}
		
		public static string GetDatabaseTablesSQL()
		{
			string lResult = "SELECT table_name FROM information_schema.tables WHERE table_type = 'base table'";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/Tables");

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.InnerText;
			}
			return lResult;
		}

		public static string GetDatabaseFieldSQL(string afield)
		{
			// The default wraps the field text in % signs inside quotes, so the value is matched
			// as a LIKE-style substring.
			string lResult = "dd null, '%¤1%'";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/FieldFind");

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.InnerText;
			}
			if (lResult.Length > 0)
				lResult = lResult.Replace("¤1", afield);
			return lResult;
		}
		public static string GetDatabasePropertySQL(string adatabase, string aproperty)
		{
			// ¤1 is used twice, as the property name and as the column alias.
			string lResult = "SELECT Databaseproperty(name,N'¤1') as ¤1 FROM sysdatabases (NOLOCK) WHERE name = '¤2'";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/Property");

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.InnerText;
			}
			if (lResult.Length > 0)
			{
				lResult = lResult.Replace("¤1", aproperty);
				lResult = lResult.Replace("¤2", adatabase);
			}
			return lResult;
		}

		public static string GetDatabaseFieldTypeSQL(string afieldtype)
		{
			string lResult = "dd null, '%¤1%'";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/FieldTypeFind");

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.InnerText;
			}
			if (lResult.Length > 0)
				lResult = lResult.Replace("¤1", afieldtype);
			return lResult;
		}
		public static string GetDatabaseTableDescSQL(string atable)
		{
			// ¤1 is used in a LIKE, so wildcard characters in atable widen the match.
			string lResult = "SELECT Name, UserType, BaseType, Length,TableName FROM   (SELECT CONVERT(VARCHAR(30), O.NAME) AS TableName,CONVERT(VARCHAR, C.NAME) AS Name, CONVERT(CHAR(20), T.Name) AS UserType, CONVERT(CHAR(20), B.Name) AS BaseType, C.Length, C.ColId FROM   SysObjects      O (NOLOCK) JOIN SysColumns C (NOLOCK) ON (O.Id = C.Id)        JOIN SysTypes   T (NOLOCK) ON (C.xUserType = T.xUserType)         JOIN SysTypes   B (NOLOCK) ON (B.xUsertype = C.xType)  WHERE  O.Name LIKE '¤1'     AND  O.Type = '¤2'      )  AS R ORDER BY ColId";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/TableDesc");

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.InnerText;
			}
			if (lResult.Length > 0)
			{
				lResult = lResult.Replace("¤1", atable);
				// ¤2 is always filled with "U", so only objects of type U are described.
				lResult = lResult.Replace("¤2", "U");
			}
			return lResult;
		}
		
		public static string GetProgrammabilityinfoSQL(string atype)
		{
			string lResult = "SELECT * FROM   SysObjects      O (NOLOCK)  WHERE  O.Type = '¤1'     ";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/Programmability");

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.InnerText;
			}
			if (lResult.Length > 0)
			{
				lResult = lResult.Replace("¤1", atype);
			}
			return lResult;
		}

		public static string GetCommentsSQL(string aId)
		{
			string lResult = "SELECT * FROM   SysComments      O (NOLOCK)  WHERE  O.Id = ¤1 ";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/Comments");

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.InnerText;
			}
			if (lResult.Length > 0)
			{
				lResult = lResult.Replace("¤1", aId);
			}
			return lResult;
		}
		public static string GetCommentsTextSQL(string atext)
		{
			string lResult = "select name, type, o.id from sysobjects O (NOLOCK) join Syscomments C (NOLOCK) on (o.Id = c.Id)  WHERE  C.Text like '%¤1%'  group by name, type, o.id ";

			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/CommentsText");

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.InnerText;
			}
			if (lResult.Length > 0)
			{
				// Single quotes in the search text are doubled so the text stays within the quoted
				// LIKE pattern.
				lResult = lResult.Replace("¤1", atext.Replace("'", "''"));
			}
			return lResult;
		}


		public static string GetDatabaseTableTriggerSQL(string atable)
		{
			string lResult = "SELECT   o.name, c.text FROM     dbo.sysobjects o join dbo.syscomments c ON (o.id = c.id) WHERE    o.deltrig in (        SELECT id FROM   dbo.sysobjects o         WHERE  Power(2,sysstat & 0xf) & 4607 != 0  AND NOT (Objectproperty(id,N'IsDefaultCnst') = 1     AND category & 0x0800 != 0)  AND o.name NOT LIKE N'#%' AND o.id = Object_id(N'¤1')) AND o.name NOT LIKE '#%' ORDER BY o.name";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/TableTriggers");

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.InnerText;
			}
			if (lResult.Length > 0)
				lResult = lResult.Replace("¤1", atable);
			return lResult;
		}
		public static string GetDatabaseDiskSQL()
		{
			string lResult = "xp_availablemedia 2";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/DiskSQL");

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.InnerText;
			}
			return lResult;
		}
		public static string GetDatabaseDiskList(string apath)
		{
			// ¤1 is filled with apath as given; single quotes in it are not doubled.
			string lResult = "xp_dirtree '¤1', 1, 1";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/DiskDirSQL");

			//der skal kun være 1 node.
			if(lNode != null)
				lResult = lNode.InnerText;
			if (lResult.Length > 0)
				lResult = lResult.Replace("¤1", apath);
			
			return lResult;
		}

		public static string GetDatabaseDiskSharesList()
		{
			// In this regular C# string each "\\" is a single backslash, so the server receives an
			// ordinary registry path.
			string lResult = "xp_regenumvalues 'HKEY_LOCAL_MACHINE','System\\CurrentControlSet\\Services\\LanmanServer\\Shares'";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/DiskSharesDirSQL");

			//der skal kun være 1 node.
			if(lNode != null)
				lResult = lNode.InnerText;
			
			return lResult;
		}

		public static string GetDatabaseFile(string afile)
		{
			string lResult = "xp_fileexist '¤1'";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/FileExistsSQL");

			//der skal kun være 1 node.
			if(lNode != null)
				lResult = lNode.InnerText;
			// Single quotes in the file path are doubled to keep it inside the quoted argument.
			if (lResult.Length > 0)
				lResult = lResult.Replace("¤1", afile.Replace("'", "''"));
			
			return lResult;
		}

		public static string GetServerName()
		{
			string lResult = "select @@servername as Name";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/ServerName");

			//der skal kun være 1 node.
			if(lNode != null)
				lResult = lNode.InnerText;
			
			return lResult;
		}

		public static string GetDatabaseAttach()
		{
			// Returned with ¤1 to ¤3 unfilled; the backup, restore, file check, delete, copy and
			// backup check getters below likewise return raw templates.
			string lResult = "sp_attach_db '¤1', N'¤2', N'¤3'";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/DatabaseAttach");

			//der skal kun være 1 node.
			if(lNode != null)
				lResult = lNode.InnerText;
			
			return lResult;
		}
		public static string GetDatabaseBackup()
		{
			string lResult = "BACKUP DATABASE [¤1] TO  DISK = N'¤2' WITH  INIT ,  NOUNLOAD ,  NAME = N'¤1 backup',  NOSKIP ,  STATS = 10,  NOFORMAT";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/DatabaseBackup");

			//der skal kun være 1 node.
			if(lNode != null)
				lResult = lNode.InnerText;
			
			return lResult;
		}
		
		public static string GetDatabaseRestore()
		{
			string lResult = "RESTORE DATABASE [¤1] FROM  DISK = N'¤2' WITH  FILE = 1,  NOUNLOAD ,  STATS = 10,  RECOVERY ,  REPLACE ,  MOVE N'¤3' TO N'¤4',  MOVE N'¤5' TO N'¤6'";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/DatabaseRestore");

			//der skal kun være 1 node.
			if(lNode != null)
				lResult = lNode.InnerText;
			
			return lResult;
		}
		
		public static string GetCheckPrimaryFile()
		{
			string lResult = "dbcc checkprimaryfile ('¤1', ¤2)";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/FileCheck");

			//der skal kun være 1 node.
			if(lNode != null)
				lResult = lNode.InnerText;
			return lResult;
		}

		public static string GetDeleteFile()
		{
			string lResult = "xp_cmdshell 'cmd /c del ¤1'";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/FileDelete");

			//der skal kun være 1 node.
			if(lNode != null)
				lResult = lNode.InnerText;
			return lResult;
		}

		public static string GetFileCopy()
		{
			// In this verbatim string each "" is one double quote, so the default is xp_cmdshell
			// 'copy "¤1" "¤2" /Y' with both paths quoted.
			string lResult = @"xp_cmdshell 'copy ""¤1"" ""¤2"" /Y'";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/FileCopy");

			//der skal kun være 1 node.
			if(lNode != null)
				lResult = lNode.InnerText;
			return lResult;
		}

		public static string GetCheckBackupFile()
		{
			string lResult = "RESTORE FILELISTONLY FROM  DISK = N'¤1' WITH  FILE = 1 ,  NOUNLOAD";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/FileBackupCheck");

			//der skal kun være 1 node.
			if(lNode != null)
				lResult = lNode.InnerText;
			return lResult;
		}
		
		public static string GetDatabaseDiskFreeSQL()
		{
			// The default fills a temporary table from xp_fixeddrives, selects it and drops it,
			// all in one batch.
			string lResult = "declare @MB_Free int create table #FreeSpace( Drive char(1), MB_Free int) insert into #FreeSpace exec xp_fixeddrives select * from #FreeSpace drop table #FreeSpace ";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/DiskDriveSQL");

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				lResult = lNode.InnerText;
			}
			return lResult;
		}

		public static string GetDatabaseTableReIndexSQL(string aTablename)
		{
			string lResult = "DBCC DBREINDEX(¤1,' ',90)";
			
			XmlDocument lxmlDoc = new XmlDocument();
			lxmlDoc.Load(fSettingsFile);
			XmlNode lNode = lxmlDoc.DocumentElement.SelectSingleNode("/Settings/Database/ReIndex");

			//der skal kun være 1 node.
			if(lNode != null)
			{	
				// Unlike the other getters, the override is read from the node's first attribute
				// rather than its inner text.
				lResult = lNode.Attributes[0].Value;
			}
			// ¤1 is filled with aTablename; an empty attribute value skips the replacement and
			// returns "".
			if (lResult.Length > 0)
				lResult = lResult.Replace("¤1", aTablename);
			return lResult;
		}

	}
}
