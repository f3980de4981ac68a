/*
 * Starts the application: Main parses the arguments, creates the shared notifier and server list,
 * and reads the AllowOnlyOneCopy setting. In single-copy mode a named mutex decides whether this
 * process runs the UI. A second copy instead broadcasts a registered window message and forwards
 * its arguments to the running window through WM_COPYDATA. StartProgram shows the splash form and
 * offers any available update before the main form runs.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RTBWrapper;
using SQLHelper;

namespace SQLAdministration
{
    static class Program
    {
        #region WindowsMessages
        /// <summary>
        /// Created already owned; when another process holds the same named mutex, construction
        /// does not grant ownership and the zero-timeout WaitOne fails.
        /// </summary>
        private static System.Threading.Mutex mutex;

        internal class NativeMethods
        {
            public const int HWND_BROADCAST = 0xffff;

            [DllImport("user32")]
            public static extern bool PostMessage (IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

            [DllImport("user32")]
            public static extern int RegisterWindowMessage (string message);

            /// <summary>
            /// Registering the same string in every process yields the same message number, so the
            /// broadcast is recognised by the running copy.
            /// </summary>
            public static readonly int WM_SHOWSQLADMIN = RegisterWindowMessage ("WM_SHOWSQLADMIN");
        }
        #endregion

        /// <summary>
        /// Shared notifier that status and list-refresh messages pass through; Main must create it
        /// before FullServerList, whose constructor subscribes to it.
        /// </summary>
        public static Subject NotiFyServer;
        public static DatabaseList FullServerList = null;
        public static SplashForm fSplashForm = null;

        public static Params fParams;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] vargs)
        {
            bool iSingel = false;
            try 
            {
                fParams = new Params(vargs);
                mutex = new System.Threading.Mutex (true, "{8F6F0AC4-B9A1-45fd-A8CF-72F04E6BDE90}");
                NotiFyServer = new Subject();
                FullServerList = new DatabaseList();
                // Any failure while reading settings is ignored and leaves single-copy mode off;
                // only a value of Y, in any case, turns it on.
                try
                {
                    UserSettingsU.UserSetting iSetting = UserSettingsU.GetUserSettingsKey(UserSettingsU.GetUserSettingsList(), "AllowOnlyOneCopy");
                    if (iSetting != null)
                    {
                        iSingel = (iSetting.Value.ToUpper().Equals("Y"));
                    }
                }
                catch
                {
                }

                if (iSingel)
                {
                    if (mutex.WaitOne (TimeSpan.Zero, true))
                    {
                        StartProgram();
                        mutex.ReleaseMutex();
                    }
                    else
                    {
                        NativeMethods.PostMessage (
                            (IntPtr)NativeMethods.HWND_BROADCAST,
                            NativeMethods.WM_SHOWSQLADMIN,
                            IntPtr.Zero,
                            IntPtr.Zero);

                        System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcesses();
                        int iHandle = 0;
                        foreach (System.Diagnostics.Process p in ps)
                        {
                            string s = p.MainWindowTitle;
                            // Matches titles that start with SQL administration, ignoring case; if
                            // several processes match, the last one enumerated receives the
                            // arguments.
                            if (s.ToUpper().IndexOf("SQL administration".ToUpper()) == 0)
                               iHandle = (int)p.MainWindowHandle;
                        }
                        if (iHandle > 0) SendArgs((IntPtr)iHandle, fParams.ToCopyString());
                    }
                }
                else
                {
                    StartProgram();
                }
            }
            catch (Exception e)
            {
                ProgSettings.WriteError(e.Message);
                // The message is logged before rethrowing, so the failure still ends the process.
                throw e;
            }
        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            ProgSettings.WriteError(e.Exception.Message);
        }

        public static void StartProgram()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Attached before any form runs, so unhandled exceptions on the UI thread are logged
            // instead of being shown in the default dialog.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

            fSplashForm = new SplashForm();
            fSplashForm.Show();
            // Lets the splash form paint before the update check blocks the UI thread.
            Application.DoEvents();
            fSplashForm.ShowStatus("Checking for new version...");

            // When NewVersion has started an installer it returns true, the main form is never
            // run, and the process ends.
            if (!NewVersion()) Application.Run(new MainForm());
        }

        public static bool SendArgs (IntPtr targetHWnd, string args)
        {
            Win32.CopyDataStruct data = new Win32.CopyDataStruct();
            
            try
            {
                // Byte count for UTF-16 text plus one character for a terminator: "ab" gives 6
                // bytes, of which Copy fills 4.
                data.cbData = (args.Length + 1) * 2;
                data.lpData = Win32.LocalAlloc (0x40, data.cbData);
                System.Runtime.InteropServices.Marshal.Copy (args.ToCharArray(), 0, data.lpData, args.Length);
                data.dwData = (IntPtr)1;

                // SendMessage waits until the receiving window has handled the message, so the
                // buffer stays in use until it returns and the finally block runs.
                Win32.SendMessage (targetHWnd, Win32.WM_COPYDATA, IntPtr.Zero,ref data);
            }
            finally
            {
                data.Dispose ();
            }
            return true;
        }



        public static bool NewVersion()
        {
            string updatePath = @"\\updates.example\share\install\tools\SQLAdmin\";

            // An UpdateLocation user setting overrides the built-in share; AutoUpdate treats a
            // well-formed absolute URI as a web source and an existing directory as a file source.
            UserSettingsU.UserSetting iSetting = UserSettingsU.GetUserSettingsKey(UserSettingsU.GetUserSettingsList(), "UpdateLocation");
            if (iSetting != null)
            {
                updatePath = iSetting.Value;
            }

            bool iResult = false;
            // Is there a new version of this application avaliable?
            if (Tools.AutoUpdate.IsNewVersionAvailable(AssemblyInfo.AssemblyVersion, updatePath, true, AssemblyInfo.AssemblyTitle))
            {
                string message = "Do you want to upgrade to new version ?";
                string caption = "New version available...";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result;

                // Displays the MessageBox.
                result = MessageBox.Show(null, message, caption, buttons,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

               

                if (result == DialogResult.Yes)
                {
                    // Execute downloads into a per-version temp folder and wraps any failure in an
                    // exception that propagates out through StartProgram; GetUpdateFile rebuilds
                    // that same path so the downloaded file can be launched.
                    Tools.AutoUpdate.Execute(AssemblyInfo.AssemblyVersion, updatePath, true, AssemblyInfo.AssemblyTitle);
                    string iFullfilename = Tools.AutoUpdate.GetUpdateFile(updatePath, AssemblyInfo.AssemblyTitle);

                    System.Diagnostics.Process iProcess = new System.Diagnostics.Process();
                    iProcess.StartInfo.FileName=iFullfilename;
                    iProcess.Start();
                    if (fSplashForm != null) fSplashForm.Close();
                    iResult = true;
                }
            }
            return iResult;
        }
    }
}
