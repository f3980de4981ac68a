/*
 * A modal Windows Forms dialog that collects a database name, data and log file paths, initial
 * sizes, growth and maximum-size settings, and an optional restore file, then turns them into
 * create, update or attach calls against a SQL server. LoadInfo reads the connection fields,
 * Database or AttachFile, and the edit state, so all of these must be set before it fills the
 * controls. Closing with OK runs ValidateData through FormClosing, which checks paths only in
 * Create state and keeps the dialog open if it finds errors. CreateDatabase, UpdateDatabase and
 * AttachDatabase read the controls back into a Databasestructure or a SQLHelper call. Errors from
 * those three methods and from validation are gathered in the shared MsgList and shown in a
 * MessageInfoF dialog rather than thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace SQLAdministration
{
    /// <summary>
    /// Summary description for DatabaseD.
    /// </summary>
    public class DatabaseD : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nametb;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox LogPath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Datapath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button Savebtn;
        private System.Windows.Forms.Button datapathbtn;
        private System.Windows.Forms.Button logpathbtn;
        private System.Windows.Forms.GroupBox behaviorgb;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox Dataagf;
        private System.Windows.Forms.GroupBox datamfsgb;
        private System.Windows.Forms.GroupBox datafggb;
        private System.Windows.Forms.RadioButton datamfsrfg;
        private System.Windows.Forms.RadioButton datamfsufg;
        private System.Windows.Forms.RadioButton datafgbp;
        private System.Windows.Forms.RadioButton datafgim;
        private System.Windows.Forms.NumericUpDown datamfsrfgud;
        private System.Windows.Forms.NumericUpDown datafgbpud;
        private System.Windows.Forms.NumericUpDown datafgimud;
        private System.Windows.Forms.GroupBox logmfsgb;
        private System.Windows.Forms.NumericUpDown logmfsrfgud;
        private System.Windows.Forms.RadioButton logmfsrfg;
        private System.Windows.Forms.RadioButton logmfsufg;
        private System.Windows.Forms.GroupBox logfggb;
        private System.Windows.Forms.NumericUpDown logfgbpud;
        private System.Windows.Forms.NumericUpDown logfgimud;
        private System.Windows.Forms.RadioButton logfgbp;
        private System.Windows.Forms.RadioButton logfgim;
        private System.Windows.Forms.CheckBox logagf;
        private System.Windows.Forms.NumericUpDown logsizeud;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown datasizeud;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage restoretp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox Restorefile;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Connection values start empty and are passed unchanged to SQLPathD, ServerItem and every
        /// SQLHelper call; they must be assigned before LoadInfo or any browse button is used.
        /// </summary>
        private string _server = "";
        private string _username = "";
        private string _password = "";
        private string _database = "";
        /// <summary>
        /// Read only by the Attach branch of LoadInfo, where it supplies both the data path and the
        /// directory for the log path.
        /// </summary>
        private string _attachFile = "";


        public DatabaseD()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }
        public string Database
        {
            get { return _database; }
            set { _database = value; }
        }
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// Reads the restore text box live, so it reflects whatever the user typed or picked
        /// through button2.
        /// </summary>
        public string RestoreFile { get { return Restorefile.Text; } }
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        public string AttachFile
        {
            get { return _attachFile; }
            set { _attachFile = value; }
        }

        /// <summary>
        /// Returns the name box text live; in Attach state LoadInfo has filled it from the attach
        /// file.
        /// </summary>
        public string Databasename { get { return nametb.Text; } }
        /// <summary>
        /// Defaults to Create without calling SetFormState, which is consistent because
        /// SetFormState changes nothing for Create.
        /// </summary>
        private State _editstate = State.Create;

        public State Editstate
        {
            get { return _editstate; }
            set
            {
                _editstate = value;
                // Runs on every assignment, but SetFormState only disables controls for Edit and
                // never re-enables them, so switching back from Edit leaves them disabled.
                SetFormState();
            }
        }


        void SetFormState()
        {
            // In Edit the name, file paths and restore file cannot change, because UpdateDatabase
            // takes the name from Database and keeps the file paths that GetDatabase loads.
            if (_editstate == State.Edit)
            {
                nametb.Enabled = false;
                Datapath.Enabled = false;
                LogPath.Enabled = false;
                datapathbtn.Enabled = false;
                logpathbtn.Enabled = false;
                Restorefile.Enabled = false;
                button2.Enabled = false;

             }

        }

        public string GetFilename(string afullname, string apostfix, string adefaultext)
        {
            

            // Returns a bare file name: the last backslash segment of afullname, or name +
            // apostfix + adefaultext when afullname is empty or its last segment has no dot.
            // Example: "C:\Data\sales.mdf" gives "sales.mdf", while "C:\Data\" gives an empty
            // segment, so with name "Sales" the result is "Sales_data.mdf".
            string filename = afullname;
            if (filename.Length <= 0)
            {
                filename = nametb.Text + apostfix + adefaultext;
            }
            else
            {
                if (afullname.IndexOf('\\') >= 0 )
                {
                    string[] fn = afullname.Split(new char[] { '\\' });
                    filename = fn[fn.Length - 1];
                }
            }
            if (filename.IndexOf('.') < 0)
            {
                filename = nametb.Text + apostfix + adefaultext;
            }


            return filename;
        }

        #region user interface events

        private void datapathbtn_Click(object sender, System.EventArgs e)
        {
            SQLPathD browser = new SQLPathD();
            browser.Text = "Select destination....";
            browser.Server = _server;
            browser.Username = _username;
            browser.Password = _password ;
            // Initialize is called after the connection values are set and before ShowDialog.
            browser.Initialize();

            if (browser.ShowDialog() == DialogResult.OK)
            {
                // Keeps the current file name, or derives one, and puts it under the chosen
                // folder.
                Datapath.Text = browser.SelectedPath + "\\" + GetFilename(Datapath.Text, "_data", ".mdf");
                // A log path of just "\" plus a file name is the placeholder CreateFileNames
                // writes. Example: name "Sales" and LogPath "\Sales_log.ldf" match, so the log
                // moves to the same chosen folder as "folder\Sales_log.ldf"; a log path with a
                // real directory is left alone.
                if ( this.LogPath.Text.Equals("\\" + GetFilename(LogPath.Text, "_log", ".ldf") ))
                    this.LogPath.Text = browser.SelectedPath + "\\" + GetFilename(LogPath.Text, "_log", ".ldf");
            }

        }

        private void logpathbtn_Click(object sender, System.EventArgs e)
        {
            SQLPathD browser = new SQLPathD();
            browser.Server = _server;
            browser.Username = _username;
            browser.Password = _password;
            browser.Initialize();

            if (browser.ShowDialog() == DialogResult.OK)
            {
                LogPath.Text = browser.SelectedPath + "\\" + GetFilename(LogPath.Text, "_log", ".ldf");
                // Mirror of the data button: a data path that still holds only the "\" placeholder
                // follows the folder chosen for the log.
                if (this.Datapath.Text.Equals("\\" + GetFilename(Datapath.Text, "_data", ".mdf")) )
                    this.Datapath.Text = browser.SelectedPath + "\\" + GetFilename(Datapath.Text, "_data", ".mdf");
            }
        }


        void EnabledDisableData()
        {
            // The megabyte and percent boxes are enabled exclusively, following whichever growth
            // radio is checked.
            this.datafgbpud.Enabled = this.datafgbp.Checked;
            this.datafgimud.Enabled = !this.datafgbp.Checked;

            this.datamfsrfgud.Enabled = this.datamfsrfg.Checked;
            
        }

        /// <summary>
        /// Only one radio of each pair is wired, because checking either radio unchecks its
        /// sibling, so this handler fires on every change of the pair.
        /// </summary>
        private void datafgbp_CheckedChanged(object sender, System.EventArgs e)
        {
            this.EnabledDisableData();
        }

        private void datamfsrfg_CheckedChanged(object sender, System.EventArgs e)
        {
            this.EnabledDisableData();
        }

        private void Dataagf_CheckedChanged(object sender, System.EventArgs e)
        {
            // Disabling a group box disables every control inside it, so unchecking auto-grow
            // greys out all growth and maximum-size inputs at once.
            this.datafggb.Enabled = Dataagf.Checked;
            this.datamfsgb.Enabled = Dataagf.Checked;
        }

        #endregion

        private void logagf_CheckedChanged(object sender, System.EventArgs e)
        {
            this.logfggb.Enabled = logagf.Checked;
            this.logmfsgb.Enabled = logagf.Checked;
        }

        private void EnabledDisableLog()
        {
            this.logfgbpud.Enabled = this.logfgbp.Checked;
            this.logfgimud.Enabled = !this.logfgbp.Checked ;

            this.logmfsrfgud.Enabled = this.logmfsrfg.Checked;

        }

        private void logmfsrfg_CheckedChanged(object sender, System.EventArgs e)
        {
            this.EnabledDisableLog();
        }

        private void logfgbp_CheckedChanged(object sender, System.EventArgs e)
        {
            this.EnabledDisableLog();
        }

        public void LoadInfo()
        {
           // Attach reads the name and log file name from the file through SQLHelper. Other states
           // load the existing database through Databasestructure.GetDatabase using the Database
           // property, so Database must name an existing database.
           if (_editstate == State.Attach )
           {
               nametb.Text = SQLHelper.DatabaseHelper.FileGetDBName(_attachFile, _server, _username, _password);
               Datapath.Text = _attachFile;
               string dir = Path.GetDirectoryName(_attachFile);
               string logname = SQLHelper.DatabaseHelper.FileGetDBLogName(_attachFile, _server, _username, _password);
               logname = Path.GetFileName(logname);
               // The log is placed beside the data file. Example: attach file "E:\db\a.mdf" and a
               // stored log name "C:\old\a_log.ldf" give "E:\db\a_log.ldf".
               LogPath.Text = dir + "\\" + logname;

               // Attach ignores sizes and growth, so those inputs and the browse buttons are
               // hidden.
               this.behaviorgb.Visible = false;
               this.datapathbtn.Visible = false;
               this.logpathbtn.Visible = false;

               label4.Visible = false;
               label5.Visible = false;
               
               this.datasizeud.Visible = false;
               this.logsizeud.Visible = false;

               this.Datapath.Enabled = true;
               this.LogPath.Enabled = true;


               // The form is shrunk to the name and file rows, and the path boxes are widened over
               // the space left by the hidden buttons and size boxes.
               this.Size = new System.Drawing.Size(533, 170);

               this.Datapath.Width = 439;
               this.LogPath.Width = 439;

            }
           else
           {
               ServerItem server = new ServerItem(_server, _username, _password);
               Databasestructure dbfiles = new Databasestructure();

               dbfiles.Server = server;
               dbfiles.Name = this.Database;
               dbfiles.GetDatabase();

               nametb.Text = dbfiles.Name;
               Datapath.Text = dbfiles.Datafilename;
               LogPath.Text = dbfiles.Logfilename;

               // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum,
               // and Convert throws on non-numeric text; LoadInfo catches neither, so such errors
               // reach the caller.
               this.datasizeud.Value = System.Convert.ToInt32( dbfiles.Datasize);
               this.logsizeud.Value = System.Convert.ToInt32(dbfiles.Logsize);

               // Growth strings are either megabytes, such as "10", or a percent with a trailing
               // sign, such as "10%". Both "0" and "0%" mean no auto-growth, matching what
               // CreateDatabase and UpdateDatabase write.
               this.Dataagf.Checked = !dbfiles.Datafilegrowth.Equals("0") && !dbfiles.Datafilegrowth.Equals("0%");
               this.logagf.Checked = !dbfiles.Logfilegrowth.Equals("0") && !dbfiles.Logfilegrowth.Equals("0%");

               // A negative maximum size means unrestricted, mirroring the "-1" that the save
               // methods write.
               this.datamfsufg.Checked = System.Convert.ToInt32(dbfiles.Datamaxsize) < 0;
               if (!this.datamfsufg.Checked)
                   this.datamfsrfgud.Value = System.Convert.ToInt32(dbfiles.Datamaxsize);

               this.logmfsufg.Checked = System.Convert.ToInt32(dbfiles.Logmaxsize) < 0;
               if (!this.logmfsufg.Checked)
                   this.logmfsrfgud.Value = System.Convert.ToInt32(dbfiles.Logmaxsize);

               this.datafgim.Checked = dbfiles.Datafilegrowth.IndexOf('%') < 0;
               // Both radios are set explicitly so the pair is consistent either way; setting
               // datafgbp also fires its CheckedChanged handler, which re-enables the matching
               // box.
               this.datafgbp.Checked = ! this.datafgim.Checked;

               if (this.datafgim.Checked)
               {
                   this.datafgimud.Value = Convert.ToInt32(dbfiles.Datafilegrowth);
               }
               else
               {
                   // Drops the trailing percent sign. Example: "10%" becomes "10" in the percent
                   // box, whose Maximum is left at the NumericUpDown default.
                   string value = dbfiles.Datafilegrowth.Substring(0, dbfiles.Datafilegrowth.Length - 1);
                   this.datafgbpud.Value = System.Convert.ToInt32(value);
               }

               this.logfgim.Checked = dbfiles.Logfilegrowth.IndexOf('%') < 0;
               this.logfgbp.Checked = !this.logfgim.Checked;

               if (this.logfgim.Checked)
               {
                   this.logfgimud.Value = Convert.ToInt32(dbfiles.Logfilegrowth);
               }
               else
               {
                   string value = dbfiles.Logfilegrowth.Substring(0, dbfiles.Logfilegrowth.Length - 1);
                   this.logfgbpud.Value = System.Convert.ToInt32(value);
               }
           }
        }

       /// <summary>
       /// One message list is shared by validation and the three server operations; each clears it
       /// first, so it holds only the latest run's messages.
       /// </summary>
       MessageInfoClass MsgList = new MessageInfoClass();
        
        public void CreateDatabase()
        {

            // The name is taken from the text box, and logical file names are derived from it.
            // Example: "Sales" gives data name "Sales_data" and log name "Sales_log".
            MsgList.Messages.Clear();

            try
            {

                ServerItem server = new ServerItem(this._server, this._username, this._password);
                Databasestructure db = new Databasestructure();

                db.Server = server;
                db.Name = nametb.Text;
                db.Dataname = db.Name + "_data";
                db.Datafilename = Datapath.Text;
                if (datamfsufg.Checked)
                    db.Datamaxsize = "-1";
                else
                    db.Datamaxsize = datamfsrfgud.Value.ToString();
                db.Datasize = datasizeud.Value.ToString();
                if (!Dataagf.Checked)
                    db.Datafilegrowth = "0";
                else
                {
                    if (datafgim.Checked)
                        db.Datafilegrowth = datafgimud.Value.ToString();
                    else
                        db.Datafilegrowth = datafgbpud.Value.ToString() + "%";
                }

                db.Logname = db.Name + "_log";
                db.Logfilename = LogPath.Text;
                if (logmfsufg.Checked)
                    db.Logmaxsize = "-1";
                else
                    db.Logmaxsize = logmfsrfgud.Value.ToString();
                db.Logsize = logsizeud.Value.ToString();
                if (!logagf.Checked)
                    db.Logfilegrowth = "0";
                else
                {
                    if (logfgim.Checked)
                        db.Logfilegrowth = logfgimud.Value.ToString();
                    else
                        db.Logfilegrowth = logfgbpud.Value.ToString() + "%";
                }

                // Any exception from building or creating is caught below and shown, and the
                // method then returns normally.
                db.CreateDatabase();

            }
            catch (Exception xe)
            {
                MsgList.AddMessage("Error", xe.Message);
                MessageInfoF msgInfo = new MessageInfoF();
                msgInfo.infoMessages = MsgList;
                msgInfo.ShowDialog();
            }

        }
        public void UpdateDatabase()
        {
            MsgList.Messages.Clear();

            try
            {
                ServerItem server = new ServerItem(this._server, this._username, this._password);
                Databasestructure db = new Databasestructure();

                db.Server = server;
                // Loads the current definition first, so names and file paths carry over and only
                // sizes, maximums and growth are overwritten.
                db.Name = Database;
                db.GetDatabase();
                if (datamfsufg.Checked)
                    db.Datamaxsize = "-1";
                else
                    db.Datamaxsize = datamfsrfgud.Value.ToString();
                db.Datasize = datasizeud.Value.ToString();
                if (!Dataagf.Checked)
                    db.Datafilegrowth = "0%";
                else
                {
                    if (datafgim.Checked)
                        db.Datafilegrowth = datafgimud.Value.ToString();
                    else
                        db.Datafilegrowth = datafgbpud.Value.ToString() + "%";
                }
                   
               
                if (logmfsufg.Checked)
                    db.Logmaxsize = "-1";
                else
                    db.Logmaxsize = logmfsrfgud.Value.ToString();
                db.Logsize = logsizeud.Value.ToString();
                if (!logagf.Checked)
                    db.Logfilegrowth = "0%";
                else
                {
                    if (logfgim.Checked)
                        db.Logfilegrowth =logfgimud.Value.ToString();
                    else
                        db.Logfilegrowth = logfgbpud.Value.ToString() + "%";
                }

                db.UpdateDatabase();

            }
            catch (Exception xe)
            {
                MsgList.AddMessage("Error", xe.Message);
                MessageInfoF msgInfo = new MessageInfoF();
                msgInfo.infoMessages = MsgList;
                msgInfo.ShowDialog();
            }

        }

        public void AttachDatabase()
        {
            MsgList.Messages.Clear();

           try 
	        {	        
              
                // Passes the name and both path boxes as they stand, including any edits the user
                // made after LoadInfo filled them.
                SQLHelper.DatabaseHelper.DatabaseAttach(nametb.Text, Datapath.Text, LogPath.Text
                    , _server, _username, _password );


	        }
	        catch (Exception xe)
	        {
                MsgList.AddMessage("Error", xe.Message);
                MessageInfoF msgInfo = new MessageInfoF();
                msgInfo.infoMessages = MsgList;
                msgInfo.ShowDialog();
	        }
        }

        private void CreateFileNames()
        {

            // Fills only empty paths, producing "\" plus a derived name. Example: name "Sales"
            // gives "\Sales_data.mdf" and "\Sales_log.ldf", the placeholders the browse buttons
            // look for.
            if (Datapath.Text.Length == 0)
            {
                Datapath.Text = Datapath.Text + "\\" +  GetFilename(Datapath.Text, "_data", ".mdf");
            }

            if (LogPath.Text.Length == 0)
            {
                LogPath.Text = LogPath.Text + "\\" + GetFilename(LogPath.Text, "_log", ".ldf");
            }

        }

        /// <summary>
        /// Set by the OK click and cleared after every closing attempt, so a later close through
        /// Cancel or the close box does not validate unless DialogResult is OK.
        /// </summary>
        bool DoValidate = false;
        private bool ValidateData()
        {

            bool valid = true;

            MsgList.Messages.Clear();

            // Only Create is checked; Edit and Attach always pass. Every failing check adds a
            // message, so the user sees all problems at once.
            if (_editstate == State.Create)
            {
                if (Datapath.Text.Length == 0)
                {
                    MsgList.AddMessage("Error", "Please enter datapath");
                    valid = false;
                }
                else if (SQLHelper.DatabaseHelper.FileExists(Datapath.Text, _server, _username, _password))
                {
                    MsgList.AddMessage("Error", "Datafile already exists");
                    valid = false;
                }


                if (LogPath.Text.Length == 0)
                {
                    MsgList.AddMessage("Error", "Please enter logpath");
                    valid = false;
                }
                else if (SQLHelper.DatabaseHelper.FileExists(LogPath.Text, _server, _username, _password))
                {
                    MsgList.AddMessage("Error", "Logfile already exists");
                    valid = false;
                }

                // The restore file is optional, but if one is given it must exist on the server.
                if (Restorefile.Text.Length != 0 )
                {
                    if (!SQLHelper.DatabaseHelper.FileExists(Restorefile.Text, _server, _username, _password))
                    {
                        MsgList.AddMessage("Error", "Unable to locate restorefile");
                        valid = false;
                    }
                }


            }


            return valid;
        }

        private void Savebtn_Click(object sender, System.EventArgs e)
        {
            this.DoValidate = true;
         }

        private void DatabaseD_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DoValidate || DialogResult == DialogResult.OK) // - Mono closes before the OK button's Click
            {
                // Cancelling the close keeps the dialog open so the user can correct the listed
                // errors.
                e.Cancel = !ValidateData();
                if (e.Cancel)
                {
                    MessageInfoF msgInfo = new MessageInfoF();
                    msgInfo.infoMessages = MsgList;
                    msgInfo.ShowDialog();
                }
            }
            this.DoValidate = false;

        }

        private void nametb_TextChanged(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void nametb_Leave(object sender, EventArgs e)
        {
            // In Create, leaving the name box fills any empty path with a placeholder derived from
            // the name.
            if (_editstate == State.Create)
                CreateFileNames();
        }

        private void DatabaseD_Load(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {
            SQLPathD dlg = new SQLPathD();
            dlg.Text = "Select backupfile...";
            dlg.Server = this.Server ;
            dlg.Username = this.Username ;
            dlg.Password = this.Password ;
            dlg.ShowFiles = true ;
            dlg.Showfilepanel = true ;
            dlg.Initialize();
            if (dlg.ShowDialog() == DialogResult.OK )
            {
                // Prefers the picked file and falls back to the selected folder when no file was
                // chosen.
                this.Restorefile.Text = dlg.Filename.Length > 0 ? dlg.Filename : dlg.SelectedPath;
            }
        }

        #region _Windows form designer generated code_

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only disposes the designer container when called from Dispose, not from the
            // finalizer; base.Dispose then releases the form's controls.
            if( disposing )
            {

                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseD));
            this.label1 = new System.Windows.Forms.Label();
            this.nametb = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.Savebtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.logsizeud = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.datasizeud = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.logpathbtn = new System.Windows.Forms.Button();
            this.datapathbtn = new System.Windows.Forms.Button();
            this.LogPath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Datapath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.behaviorgb = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.datamfsgb = new System.Windows.Forms.GroupBox();
            this.datamfsrfgud = new System.Windows.Forms.NumericUpDown();
            this.datamfsrfg = new System.Windows.Forms.RadioButton();
            this.datamfsufg = new System.Windows.Forms.RadioButton();
            this.datafggb = new System.Windows.Forms.GroupBox();
            this.datafgbpud = new System.Windows.Forms.NumericUpDown();
            this.datafgimud = new System.Windows.Forms.NumericUpDown();
            this.datafgbp = new System.Windows.Forms.RadioButton();
            this.datafgim = new System.Windows.Forms.RadioButton();
            this.Dataagf = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.logmfsgb = new System.Windows.Forms.GroupBox();
            this.logmfsrfgud = new System.Windows.Forms.NumericUpDown();
            this.logmfsrfg = new System.Windows.Forms.RadioButton();
            this.logmfsufg = new System.Windows.Forms.RadioButton();
            this.logfggb = new System.Windows.Forms.GroupBox();
            this.logfgbpud = new System.Windows.Forms.NumericUpDown();
            this.logfgimud = new System.Windows.Forms.NumericUpDown();
            this.logfgbp = new System.Windows.Forms.RadioButton();
            this.logfgim = new System.Windows.Forms.RadioButton();
            this.logagf = new System.Windows.Forms.CheckBox();
            this.restoretp = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.Restorefile = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logsizeud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datasizeud)).BeginInit();
            this.behaviorgb.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.datamfsgb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datamfsrfgud)).BeginInit();
            this.datafggb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datafgbpud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datafgimud)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.logmfsgb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logmfsrfgud)).BeginInit();
            this.logfggb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logfgbpud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logfgimud)).BeginInit();
            this.restoretp.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // nametb
            // 
            this.nametb.Location = new System.Drawing.Point(74, 13);
            this.nametb.Name = "nametb";
            this.nametb.Size = new System.Drawing.Size(161, 20);
            this.nametb.TabIndex = 0;
            this.nametb.TextChanged += new System.EventHandler(nametb_TextChanged);
            this.nametb.Leave += new System.EventHandler(this.nametb_Leave);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.Savebtn);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 263);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(525, 33);
            this.panel1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(447, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Savebtn
            // 
            this.Savebtn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.Savebtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Savebtn.Image = ((System.Drawing.Image)(resources.GetObject("Savebtn.Image")));
            this.Savebtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Savebtn.Location = new System.Drawing.Point(366, 5);
            this.Savebtn.Name = "Savebtn";
            this.Savebtn.Size = new System.Drawing.Size(75, 23);
            this.Savebtn.TabIndex = 0;
            this.Savebtn.Text = "Ok";
            this.Savebtn.UseVisualStyleBackColor = true;
            this.Savebtn.Click += new System.EventHandler(this.Savebtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.logsizeud);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.datasizeud);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.logpathbtn);
            this.groupBox1.Controls.Add(this.datapathbtn);
            this.groupBox1.Controls.Add(this.LogPath);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.Datapath);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(510, 66);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Files";
            // 
            // logsizeud
            // 
            this.logsizeud.Location = new System.Drawing.Point(432, 40);
            this.logsizeud.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.logsizeud.Name = "logsizeud";
            this.logsizeud.Size = new System.Drawing.Size(71, 20);
            this.logsizeud.TabIndex = 5;
            this.logsizeud.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(409, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "MB";
            // 
            // datasizeud
            // 
            this.datasizeud.Location = new System.Drawing.Point(432, 18);
            this.datasizeud.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.datasizeud.Name = "datasizeud";
            this.datasizeud.Size = new System.Drawing.Size(71, 20);
            this.datasizeud.TabIndex = 2;
            this.datasizeud.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(409, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "MB";
            // 
            // logpathbtn
            // 
            this.logpathbtn.Location = new System.Drawing.Point(378, 39);
            this.logpathbtn.Name = "logpathbtn";
            this.logpathbtn.Size = new System.Drawing.Size(24, 21);
            this.logpathbtn.TabIndex = 4;
            this.logpathbtn.Text = "...";
            this.logpathbtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.logpathbtn.UseVisualStyleBackColor = true;
            this.logpathbtn.Click += new System.EventHandler(this.logpathbtn_Click);
            // 
            // datapathbtn
            // 
            this.datapathbtn.Location = new System.Drawing.Point(378, 17);
            this.datapathbtn.Name = "datapathbtn";
            this.datapathbtn.Size = new System.Drawing.Size(24, 21);
            this.datapathbtn.TabIndex = 1;
            this.datapathbtn.Text = "...";
            this.datapathbtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.datapathbtn.UseVisualStyleBackColor = true;
            this.datapathbtn.Click += new System.EventHandler(this.datapathbtn_Click);
            // 
            // LogPath
            // 
            this.LogPath.Location = new System.Drawing.Point(62, 40);
            this.LogPath.Name = "LogPath";
            this.LogPath.Size = new System.Drawing.Size(316, 20);
            this.LogPath.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Logfile";
            // 
            // Datapath
            // 
            this.Datapath.Location = new System.Drawing.Point(62, 18);
            this.Datapath.Name = "Datapath";
            this.Datapath.Size = new System.Drawing.Size(316, 20);
            this.Datapath.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Datafile";
            // 
            // behaviorgb
            // 
            this.behaviorgb.Controls.Add(this.tabControl1);
            this.behaviorgb.Location = new System.Drawing.Point(12, 100);
            this.behaviorgb.Name = "behaviorgb";
            this.behaviorgb.Size = new System.Drawing.Size(510, 159);
            this.behaviorgb.TabIndex = 2;
            this.behaviorgb.TabStop = false;
            this.behaviorgb.Text = "Behavior";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.restoretp);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 16);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(504, 140);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.datamfsgb);
            this.tabPage1.Controls.Add(this.datafggb);
            this.tabPage1.Controls.Add(this.Dataagf);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(496, 114);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Datafile";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // datamfsgb
            // 
            this.datamfsgb.Controls.Add(this.datamfsrfgud);
            this.datamfsgb.Controls.Add(this.datamfsrfg);
            this.datamfsgb.Controls.Add(this.datamfsufg);
            this.datamfsgb.Location = new System.Drawing.Point(213, 24);
            this.datamfsgb.Name = "datamfsgb";
            this.datamfsgb.Size = new System.Drawing.Size(248, 73);
            this.datamfsgb.TabIndex = 3;
            this.datamfsgb.TabStop = false;
            this.datamfsgb.Text = "Maximum file size";
            // 
            // datamfsrfgud
            // 
            this.datamfsrfgud.Location = new System.Drawing.Point(171, 45);
            this.datamfsrfgud.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.datamfsrfgud.Name = "datamfsrfgud";
            this.datamfsrfgud.Size = new System.Drawing.Size(71, 20);
            this.datamfsrfgud.TabIndex = 2;
            this.datamfsrfgud.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // datamfsrfg
            // 
            this.datamfsrfg.AutoSize = true;
            this.datamfsrfg.Checked = true;
            this.datamfsrfg.Location = new System.Drawing.Point(21, 45);
            this.datamfsrfg.Name = "datamfsrfg";
            this.datamfsrfg.Size = new System.Drawing.Size(137, 17);
            this.datamfsrfg.TabIndex = 1;
            this.datamfsrfg.TabStop = true;
            this.datamfsrfg.Text = "Restrict file growth (MB)";
            this.datamfsrfg.UseVisualStyleBackColor = true;
            this.datamfsrfg.CheckedChanged += new System.EventHandler(this.datamfsrfg_CheckedChanged);
            // 
            // datamfsufg
            // 
            this.datamfsufg.AutoSize = true;
            this.datamfsufg.Location = new System.Drawing.Point(21, 19);
            this.datamfsufg.Name = "datamfsufg";
            this.datamfsufg.Size = new System.Drawing.Size(133, 17);
            this.datamfsufg.TabIndex = 0;
            this.datamfsufg.Text = "Unrestricted file growth";
            this.datamfsufg.UseVisualStyleBackColor = true;
            // 
            // datafggb
            // 
            this.datafggb.Controls.Add(this.datafgbpud);
            this.datafggb.Controls.Add(this.datafgimud);
            this.datafggb.Controls.Add(this.datafgbp);
            this.datafggb.Controls.Add(this.datafgim);
            this.datafggb.Location = new System.Drawing.Point(6, 24);
            this.datafggb.Name = "datafggb";
            this.datafggb.Size = new System.Drawing.Size(200, 73);
            this.datafggb.TabIndex = 2;
            this.datafggb.TabStop = false;
            this.datafggb.Text = "Filegrowth";
            // 
            // datafgbpud
            // 
            this.datafgbpud.Enabled = false;
            this.datafgbpud.Location = new System.Drawing.Point(122, 45);
            this.datafgbpud.Name = "datafgbpud";
            this.datafgbpud.Size = new System.Drawing.Size(71, 20);
            this.datafgbpud.TabIndex = 3;
            this.datafgbpud.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // datafgimud
            // 
            this.datafgimud.Location = new System.Drawing.Point(122, 19);
            this.datafgimud.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.datafgimud.Name = "datafgimud";
            this.datafgimud.Size = new System.Drawing.Size(71, 20);
            this.datafgimud.TabIndex = 1;
            this.datafgimud.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // datafgbp
            // 
            this.datafgbp.AutoSize = true;
            this.datafgbp.Location = new System.Drawing.Point(7, 45);
            this.datafgbp.Name = "datafgbp";
            this.datafgbp.Size = new System.Drawing.Size(76, 17);
            this.datafgbp.TabIndex = 2;
            this.datafgbp.Text = "By percent";
            this.datafgbp.UseVisualStyleBackColor = true;
            this.datafgbp.CheckedChanged += new System.EventHandler(this.datafgbp_CheckedChanged);
            // 
            // datafgim
            // 
            this.datafgim.AutoSize = true;
            this.datafgim.Checked = true;
            this.datafgim.Location = new System.Drawing.Point(7, 19);
            this.datafgim.Name = "datafgim";
            this.datafgim.Size = new System.Drawing.Size(88, 17);
            this.datafgim.TabIndex = 0;
            this.datafgim.TabStop = true;
            this.datafgim.Text = "In megabytes";
            this.datafgim.UseVisualStyleBackColor = true;
            // 
            // Dataagf
            // 
            this.Dataagf.AutoSize = true;
            this.Dataagf.Checked = true;
            this.Dataagf.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Dataagf.Location = new System.Drawing.Point(13, 7);
            this.Dataagf.Name = "Dataagf";
            this.Dataagf.Size = new System.Drawing.Size(130, 17);
            this.Dataagf.TabIndex = 0;
            this.Dataagf.Text = "Automatically grow file";
            this.Dataagf.UseVisualStyleBackColor = true;
            this.Dataagf.CheckedChanged += new System.EventHandler(this.Dataagf_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.logmfsgb);
            this.tabPage2.Controls.Add(this.logfggb);
            this.tabPage2.Controls.Add(this.logagf);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(496, 114);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Logfile";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // logmfsgb
            // 
            this.logmfsgb.Controls.Add(this.logmfsrfgud);
            this.logmfsgb.Controls.Add(this.logmfsrfg);
            this.logmfsgb.Controls.Add(this.logmfsufg);
            this.logmfsgb.Location = new System.Drawing.Point(213, 24);
            this.logmfsgb.Name = "logmfsgb";
            this.logmfsgb.Size = new System.Drawing.Size(248, 73);
            this.logmfsgb.TabIndex = 6;
            this.logmfsgb.TabStop = false;
            this.logmfsgb.Text = "Maximum file size";
            // 
            // logmfsrfgud
            // 
            this.logmfsrfgud.Location = new System.Drawing.Point(171, 45);
            this.logmfsrfgud.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.logmfsrfgud.Name = "logmfsrfgud";
            this.logmfsrfgud.Size = new System.Drawing.Size(71, 20);
            this.logmfsrfgud.TabIndex = 2;
            this.logmfsrfgud.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // logmfsrfg
            // 
            this.logmfsrfg.AutoSize = true;
            this.logmfsrfg.Checked = true;
            this.logmfsrfg.Location = new System.Drawing.Point(21, 45);
            this.logmfsrfg.Name = "logmfsrfg";
            this.logmfsrfg.Size = new System.Drawing.Size(137, 17);
            this.logmfsrfg.TabIndex = 1;
            this.logmfsrfg.TabStop = true;
            this.logmfsrfg.Text = "Restrict file growth (MB)";
            this.logmfsrfg.UseVisualStyleBackColor = true;
            this.logmfsrfg.CheckedChanged += new System.EventHandler(this.logmfsrfg_CheckedChanged);
            // 
            // logmfsufg
            // 
            this.logmfsufg.AutoSize = true;
            this.logmfsufg.Location = new System.Drawing.Point(21, 19);
            this.logmfsufg.Name = "logmfsufg";
            this.logmfsufg.Size = new System.Drawing.Size(133, 17);
            this.logmfsufg.TabIndex = 0;
            this.logmfsufg.Text = "Unrestricted file growth";
            this.logmfsufg.UseVisualStyleBackColor = true;
            // 
            // logfggb
            // 
            this.logfggb.Controls.Add(this.logfgbpud);
            this.logfggb.Controls.Add(this.logfgimud);
            this.logfggb.Controls.Add(this.logfgbp);
            this.logfggb.Controls.Add(this.logfgim);
            this.logfggb.Location = new System.Drawing.Point(6, 24);
            this.logfggb.Name = "logfggb";
            this.logfggb.Size = new System.Drawing.Size(200, 73);
            this.logfggb.TabIndex = 5;
            this.logfggb.TabStop = false;
            this.logfggb.Text = "Filegrowth";
            // 
            // logfgbpud
            // 
            this.logfgbpud.Enabled = false;
            this.logfgbpud.Location = new System.Drawing.Point(122, 45);
            this.logfgbpud.Name = "logfgbpud";
            this.logfgbpud.Size = new System.Drawing.Size(71, 20);
            this.logfgbpud.TabIndex = 3;
            this.logfgbpud.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // logfgimud
            // 
            this.logfgimud.Location = new System.Drawing.Point(122, 19);
            this.logfgimud.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.logfgimud.Name = "logfgimud";
            this.logfgimud.Size = new System.Drawing.Size(71, 20);
            this.logfgimud.TabIndex = 1;
            this.logfgimud.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // logfgbp
            // 
            this.logfgbp.AutoSize = true;
            this.logfgbp.Location = new System.Drawing.Point(7, 45);
            this.logfgbp.Name = "logfgbp";
            this.logfgbp.Size = new System.Drawing.Size(76, 17);
            this.logfgbp.TabIndex = 2;
            this.logfgbp.Text = "By percent";
            this.logfgbp.UseVisualStyleBackColor = true;
            this.logfgbp.CheckedChanged += new System.EventHandler(this.logfgbp_CheckedChanged);
            // 
            // logfgim
            // 
            this.logfgim.AutoSize = true;
            this.logfgim.Checked = true;
            this.logfgim.Location = new System.Drawing.Point(7, 19);
            this.logfgim.Name = "logfgim";
            this.logfgim.Size = new System.Drawing.Size(88, 17);
            this.logfgim.TabIndex = 0;
            this.logfgim.TabStop = true;
            this.logfgim.Text = "In megabytes";
            this.logfgim.UseVisualStyleBackColor = true;
            // 
            // logagf
            // 
            this.logagf.AutoSize = true;
            this.logagf.Checked = true;
            this.logagf.CheckState = System.Windows.Forms.CheckState.Checked;
            this.logagf.Location = new System.Drawing.Point(13, 7);
            this.logagf.Name = "logagf";
            this.logagf.Size = new System.Drawing.Size(130, 17);
            this.logagf.TabIndex = 0;
            this.logagf.Text = "Automatically grow file";
            this.logagf.UseVisualStyleBackColor = true;
            this.logagf.CheckedChanged += new System.EventHandler(this.logagf_CheckedChanged);
            // 
            // restoretp
            // 
            this.restoretp.Controls.Add(this.button2);
            this.restoretp.Controls.Add(this.Restorefile);
            this.restoretp.Controls.Add(this.label6);
            this.restoretp.Location = new System.Drawing.Point(4, 22);
            this.restoretp.Name = "restoretp";
            this.restoretp.Size = new System.Drawing.Size(496, 114);
            this.restoretp.TabIndex = 2;
            this.restoretp.Text = "Restore";
            this.restoretp.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(467, 18);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(24, 21);
            this.button2.TabIndex = 6;
            this.button2.Text = "...";
            this.button2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Restorefile
            // 
            this.Restorefile.Location = new System.Drawing.Point(42, 19);
            this.Restorefile.Name = "Restorefile";
            this.Restorefile.Size = new System.Drawing.Size(425, 20);
            this.Restorefile.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "File";
            // 
            // DatabaseD
            // 
            this.AcceptButton = this.Savebtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(525, 296);
            this.Controls.Add(this.behaviorgb);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.nametb);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DatabaseD";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Database";
            this.Load += new System.EventHandler(this.DatabaseD_Load);
            this.FormClosing += new FormClosingEventHandler(this.DatabaseD_FormClosing);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logsizeud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datasizeud)).EndInit();
            this.behaviorgb.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.datamfsgb.ResumeLayout(false);
            this.datamfsgb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datamfsrfgud)).EndInit();
            this.datafggb.ResumeLayout(false);
            this.datafggb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.datafgbpud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datafgimud)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.logmfsgb.ResumeLayout(false);
            this.logmfsgb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logmfsrfgud)).EndInit();
            this.logfggb.ResumeLayout(false);
            this.logfggb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logfgbpud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logfgimud)).EndInit();
            this.restoretp.ResumeLayout(false);
            this.restoretp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Picks the form mode. Create is the default, Edit locks names and paths, and Attach
        /// switches LoadInfo to reading from a file and hides the behaviour settings.
        /// </summary>
        public enum State : int
        {
            Create = 0,
            Edit = 1,
            Attach = 2
        }

  
    }
}
