/*
 * Holds the settings and status of one SQL Server database as strings, and reads, creates or
 * alters that database through SQL templates from ProgSettings. GetDatabase fills the file fields
 * from the file query and the Is* status fields from per-property lookups. CreateDatabase and
 * UpdateDatabase substitute the fields into templates and run them against master. UpdateDatabase
 * first loads a fresh copy of the same database and compares it field by field, so the caller's
 * sizes must use the same units and formats that GetDatabase produces. MakeTooltip and DBOk only
 * read the status strings, so they reflect whatever GetDatabase or the setters last stored.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SQLHelper;


namespace SQLAdministration
{
	/// <summary>
	/// All fields start as empty strings rather than null, so the comparisons, Equals calls and
	/// IsSet checks below never meet a null unless a setter stores one.
	/// </summary>
	public class Databasestructure
	{
		private string _name="";
		private string _dataname="";
		private string _datafilename="";
		private string _datamaxsize="";
		private string _datafilegrowth="";
		private string _logname="";
		private string _logfilename="";
		private string _logmaxsize="";
		private string _logfilegrowth="";
		private string _logsize="";
		private string _datasize="";
		private string _level="";
		private string _created="";
		private string _IsDetached="";
		private string _IsShutdown="";
		private string _IsSuspect="";
		private string _IsOffline="";
		private string _IsInLoad="";
		private string _IsInRecovery="";
		private string _IsNotRecovered="";
		private string _IsEmergencyMode="";
		private string _IsInStandBy="";

		private int _dbid = 0;
		DatabaseHelper.OwnerDesc _ejer=null;
		/// <summary>
		/// Every database method needs this set first; while it is null, CreateDatabase,
		/// GetDatabase and UpdateDatabase return without doing anything.
		/// </summary>
		ServerItem _server=null;


		public void CreateDatabase()
		{
			if(_server !=null)
			{
				// CREATE DATABASE runs from master because the target database does not exist yet.
				SqlConnection myConnection = DatabaseHelper.CreateConnection(_server.Server, _server.Username, _server.Password, "master");
				try
				{

					string SQL= ProgSettings.GetDatabaseCreate();
					// Each placeholder in the template is swapped for a field, so the field
					// strings go into the statement exactly as they are.
					SQL = SQL.Replace("¤1",_name);
					SQL = SQL.Replace("¤2",_dataname);
					SQL = SQL.Replace("¤3",_datafilename);
					SQL = SQL.Replace("¤A",_datasize);
					// A max size of "-1" is the marker for no limit and becomes the keyword
					// UNLIMITED; any other value is inserted unchanged.
					SQL = SQL.Replace("¤4",_datamaxsize.Equals("-1") ? "UNLIMITED" : _datamaxsize);
					SQL = SQL.Replace("¤5",_datafilegrowth);
					SQL = SQL.Replace("¤6",_logname);
					SQL = SQL.Replace("¤7",_logfilename);
					SQL = SQL.Replace("¤B",_logsize);
					SQL = SQL.Replace("¤8",_logmaxsize.Equals("-1") ? "UNLIMITED" : _logmaxsize);
					SQL = SQL.Replace("¤9",_logfilegrowth);

					SqlCommand myCommand = DatabaseHelper.CreateCommand(myConnection,SQL);
					myCommand.ExecuteNonQuery();
					myCommand.Dispose();
				}
				finally
				{
					myConnection.Dispose();
				}
			}
		}


		public void GetDatabase()
		{
			if(_server !=null)
			{
				try
				{
					// This connects to the database itself rather than master, because the file
					// query is read from the database's own context.
					SqlConnection myConnection = DatabaseHelper.CreateConnection(_server.Server, _server.Username, _server.Password, _name);
					try
					{
						SqlCommand myCommand = DatabaseHelper.CreateCommand(myConnection,ProgSettings.GetFilesSQL());
						SqlDataReader myReader = myCommand.ExecuteReader();
						while (myReader.Read()) 
						{
							int groupid = DatabaseHelper.FieldByName(myReader,"groupid").AsInteger();
							// A row with groupid 0 is stored as the log file and any other row as
							// the data file; if several rows fall into one group, the last row
							// read wins.
							if(groupid == 0)
							{
								_logname = DatabaseHelper.FieldByName(myReader,"name").AsString().Trim();
								_logfilename = DatabaseHelper.FieldByName(myReader,"filename").AsString().Trim();
								// Sizes are scaled down through Make8kb, so a raw size of 1280 is
								// stored as "10" and a max size of -1 stays "-1".
								_logmaxsize = Make8kb(DatabaseHelper.FieldByName(myReader,"maxsize").AsString(),false);
								_logsize  = Make8kb(DatabaseHelper.FieldByName(myReader,"size").AsString(),false);
								groupid = DatabaseHelper.FieldByName(myReader,"status").AsInteger();
								// When that status bit is set, growth is kept as a percentage, so
								// a raw growth of 10 becomes "10%"; otherwise it is scaled like
								// the sizes.
								if((groupid & 0x100000) == 0x100000)
									_logfilegrowth = DatabaseHelper.FieldByName(myReader,"growth").AsString() + "%";
								else
									_logfilegrowth = Make8kb(DatabaseHelper.FieldByName(myReader,"growth").AsString(),false);
							}
							else
							{
								_dataname = DatabaseHelper.FieldByName(myReader,"name").AsString().Trim();
								_datafilename = DatabaseHelper.FieldByName(myReader,"filename").AsString().Trim();
								_datamaxsize = Make8kb(DatabaseHelper.FieldByName(myReader,"maxsize").AsString(),false);
								_datasize = Make8kb(DatabaseHelper.FieldByName(myReader,"size").AsString(),false);
								groupid = DatabaseHelper.FieldByName(myReader,"status").AsInteger();
								if((groupid & 0x100000) == 0x100000)
									_datafilegrowth = DatabaseHelper.FieldByName(myReader,"growth").AsString() + "%";
								else
									_datafilegrowth = Make8kb(DatabaseHelper.FieldByName(myReader,"growth").AsString(),false);
							}
						}
					}
					finally
					{
						myConnection.Dispose();
					}
				}
				catch {} // database is offline

				// These lookups run even when the file query failed and was swallowed, so an
				// unreachable database still gets its status flags while its file fields keep
				// their earlier values.
				_IsDetached = DatabaseHelper.GetDBProperty(_server.Server, _server.Username, _server.Password, _name,"IsDetached");
				_IsShutdown = DatabaseHelper.GetDBProperty(_server.Server, _server.Username, _server.Password, _name,"IsShutdown");
				_IsSuspect = DatabaseHelper.GetDBProperty(_server.Server, _server.Username, _server.Password, _name,"IsSuspect");
				_IsOffline = DatabaseHelper.GetDBProperty(_server.Server, _server.Username, _server.Password, _name,"IsOffline");
				_IsInLoad = DatabaseHelper.GetDBProperty(_server.Server, _server.Username, _server.Password, _name,"IsInLoad");
				_IsInRecovery = DatabaseHelper.GetDBProperty(_server.Server, _server.Username, _server.Password, _name,"IsInRecovery");
				_IsNotRecovered = DatabaseHelper.GetDBProperty(_server.Server, _server.Username, _server.Password, _name,"IsNotRecovered");
				_IsEmergencyMode = DatabaseHelper.GetDBProperty(_server.Server, _server.Username, _server.Password, _name,"IsEmergencyMode");
				_IsInStandBy = DatabaseHelper.GetDBProperty(_server.Server, _server.Username, _server.Password, _name,"IsInStandBy");


			}
		}

		/// <summary>
		/// With ainc true the value is multiplied by 128 (10 gives "1280"); with ainc false a value
		/// below zero is returned as given, and any other value is divided by 128 with integer
		/// truncation (200 gives "1"). A string that is not an integer makes Convert.ToInt32 throw.
		/// </summary>
		private string Make8kb(string ainp,bool ainc)
		{
			if(ainc)
				return (Convert.ToInt32(ainp)*128).ToString();
			else
				return Convert.ToInt32(ainp) < 0 ? ainp : (Convert.ToInt32(ainp)/128).ToString();
		}


		public void UpdateDatabase()
		{
			if(_server !=null)
			{
				// A second instance reads the current server state, so only the values that differ
				// from it are sent as ALTER statements.
				Databasestructure db = new Databasestructure();
				db.Server = _server;
				db.Name = _name;
				db.GetDatabase();
				SqlConnection myConnection = DatabaseHelper.CreateConnection(_server.Server, _server.Username, _server.Password, "master");
				try
				{
					string SQL;
					SqlCommand myCommand;
					// Growth strings are compared as text, so "10%" and a scaled size such as "10"
					// are different values and cause an update.
					if(db.Datafilegrowth!=_datafilegrowth)
					{
						SQL= ProgSettings.GetDatabaseUpdateFile();
						SQL = SQL.Replace("¤1",_name);
						SQL = SQL.Replace("¤2",_dataname);
						SQL = SQL.Replace("¤3",_datafilegrowth);

						myCommand = DatabaseHelper.CreateCommand(myConnection,SQL);
						myCommand.ExecuteNonQuery();
						myCommand.Dispose();
					}
					if(db.Logfilegrowth!=_logfilegrowth)
					{
						SQL= ProgSettings.GetDatabaseUpdateFile();
						SQL = SQL.Replace("¤1",_name);
						SQL = SQL.Replace("¤2",_logname);
						SQL = SQL.Replace("¤3",_logfilegrowth);

						myCommand = DatabaseHelper.CreateCommand(myConnection,SQL);
						myCommand.ExecuteNonQuery();
						myCommand.Dispose();
					}
					if(db.Datamaxsize!=_datamaxsize)
					{
						SQL= ProgSettings.GetDatabaseUpdateMaxSize();
						SQL = SQL.Replace("¤1",_name);
						SQL = SQL.Replace("¤2",_dataname);
						// UNLIMITED is put in only while the statement is built, and the field is
						// set back to "-1" afterwards. This keeps it in the same form GetDatabase
						// returns, so a later comparison with a fresh read still matches.
						if(_datamaxsize.Equals("-1"))
							_datamaxsize = "UNLIMITED";
						SQL = SQL.Replace("¤3",_datamaxsize);
						if(_datamaxsize.Equals("UNLIMITED"))
							_datamaxsize = "-1";

						myCommand = DatabaseHelper.CreateCommand(myConnection,SQL);
						myCommand.ExecuteNonQuery();
						myCommand.Dispose();
					}
					if(db.Logmaxsize!=_logmaxsize)
					{
						SQL= ProgSettings.GetDatabaseUpdateMaxSize();
						SQL = SQL.Replace("¤1",_name);
						SQL = SQL.Replace("¤2",_logname);
						if(_logmaxsize.Equals("-1"))
							_logmaxsize = "UNLIMITED";
						SQL = SQL.Replace("¤3",_logmaxsize);
						if(_logmaxsize.Equals("UNLIMITED"))
							_logmaxsize = "-1";

						myCommand = DatabaseHelper.CreateCommand(myConnection,SQL);
						myCommand.ExecuteNonQuery();
						myCommand.Dispose();
					}
					// The file size is altered after growth and max size, so a new size is applied
					// after any new max size for that file has been set.
					if(db.Datasize!=_datasize)
					{
						SQL = ProgSettings.GetDatabaseUpdateSize();
						SQL = SQL.Replace("¤1",_name);
						SQL = SQL.Replace("¤2",_dataname);
						SQL = SQL.Replace("¤3",_datasize);

						myCommand = DatabaseHelper.CreateCommand(myConnection,SQL);
						myCommand.ExecuteNonQuery();
						myCommand.Dispose();
					}
					if(db.Logsize!=_logsize)
					{
						SQL = ProgSettings.GetDatabaseUpdateSize();
						SQL = SQL.Replace("¤1",_name);
						SQL = SQL.Replace("¤2",_logname);
						SQL = SQL.Replace("¤3",_logsize);

						myCommand = DatabaseHelper.CreateCommand(myConnection,SQL);
						myCommand.ExecuteNonQuery();
						myCommand.Dispose();
					}
				}
				finally
				{
					myConnection.Dispose();
				}
			}
		}

		public ServerItem Server{get{return _server;}set{_server=value;}}

		#region Data
		public string Name{get{return _name;}set{_name=value;}}
		public string Dataname{get{return _dataname;}set{_dataname=value;}}
		public string Datafilename{get{return _datafilename;}set{_datafilename=value;}}
		public string Datamaxsize{get{return _datamaxsize;}set{_datamaxsize=value;}}
		public string Datafilegrowth{get{return _datafilegrowth;}set{_datafilegrowth=value;}}
		#endregion

		#region Log
		public string Logname{get{return _logname;}set{_logname=value;}}
		public string Logfilename{get{return _logfilename;}set{_logfilename=value;}}
		public string Logmaxsize{get{return _logmaxsize;}set{_logmaxsize=value;}}
		public string Logfilegrowth{get{return _logfilegrowth;}set{_logfilegrowth=value;}}
		#endregion

		public string Logsize{get{return _logsize;}set{_logsize=value;}}
		public string Datasize{get{return _datasize;}set{_datasize=value;}}
		public int dbid{get{return _dbid;}set{_dbid=value;}}
		public string Level{get{return _level;}set{_level=value;}}
		public string Created{get{return _created;}set{_created=value;}}
		public DatabaseHelper.OwnerDesc Ejer{get{return _ejer;}set{_ejer=value;}}

		public string IsDetached{get{return _IsDetached;}set{_IsDetached=value;}}
		public string IsShutdown{get{return _IsShutdown;}set{_IsShutdown=value;}}
		public string IsSuspect{get{return _IsSuspect;}set{_IsSuspect=value;}}
		public string IsOffline{get{return _IsOffline;}set{_IsOffline=value;}}
		public string IsInLoad{get{return _IsInLoad;}set{_IsInLoad=value;}}
		public string IsInRecovery{get{return _IsInRecovery;}set{_IsInRecovery=value;}}
		public string IsNotRecovered{get{return _IsNotRecovered;}set{_IsNotRecovered=value;}}
		public string IsEmergencyMode{get{return _IsEmergencyMode;}set{_IsEmergencyMode=value;}}
		public string IsInStandBy{get{return _IsInStandBy;}set{_IsInStandBy=value;}}

		/// <summary>
		/// A flag counts as set when it is any non-empty string other than "0", so "1" is set while
		/// "" and "0" are not.
		/// </summary>
		private bool IsSet(string aprop)
		{
			if(aprop.Length>0)
				if(!aprop.Equals("0"))
					return true;
			return false;
		}

		/// <summary>
		/// Each label is put in front of the text built so far, so the labels come out in reverse
		/// order of the checks. For example, with Suspect and Offline set and dbid 5, the result is
		/// "(Offline) (Suspect) Database : X (dbid:5)".
		/// </summary>
		public string MakeTooltip()
		{
			string sret="";
			if(IsSet(_IsDetached))
				sret="(Detached) "+sret;
			if(IsSet(_IsShutdown))
				sret="(Shutdown) "+sret;
			if(IsSet(_IsSuspect))
				sret="(Suspect) "+sret;
			if(IsSet(_IsOffline))
				sret="(Offline) "+sret;
			if(IsSet(_IsInLoad))
				sret="(InLoad) "+sret;
			if(IsSet(_IsInRecovery))
				sret="(InRecovery) "+sret;
			if(IsSet(_IsNotRecovered))
				sret="(NotRecovered) "+sret;
			if(IsSet(_IsEmergencyMode))
				sret="(EmergencyMode) "+sret;
			if(IsSet(_IsInStandBy))
				sret="(InStandBy) "+sret;
			sret = sret+ "Database : "+this.Name+" (dbid:"+_dbid.ToString()+")";

			return sret;
		}

		/// <summary>
		/// The result is true only when none of the nine status strings counts as set, so an
		/// instance whose status fields are still empty also reports true.
		/// </summary>
		public bool DBOk()
		{
			if(IsSet(_IsDetached))
				return false;
			if(IsSet(_IsShutdown))
				return false;
			if(IsSet(_IsSuspect))
				return false;
			if(IsSet(_IsOffline))
				return false;
			if(IsSet(_IsInLoad))
				return false;
			if(IsSet(_IsInRecovery))
				return false;
			if(IsSet(_IsNotRecovered))
				return false;
			if(IsSet(_IsEmergencyMode))
				return false;
			if(IsSet(_IsInStandBy))
				return false;

			return true;
		}
	}
}
