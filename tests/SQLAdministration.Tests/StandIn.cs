/*
 * Launches a separate dotnet process that accepts one SQL login on a loopback port and keeps its
 * files in a new temporary folder, shared by one xUnit test collection. The constructor picks a
 * port, creates the folder and blocks until the process reports it is listening. Dispose kills the
 * process and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SQLAdministration.Tests
{
    // Starts the SQL Server stand-in of stubs/ on a free loopback port with a new drive root, for the tests of its collection.
    public class StandIn : IDisposable
    {
        public const string User = "sa";
        public const string Password = "StandIn1";
        public readonly string Root;
        public readonly int Port;
        private Process fProcess;

        public StandIn()
        {
            // Created only when absent, so a notifier that is already set is kept.
            if (Program.NotiFyServer == null)
                Program.NotiFyServer = new Subject();
            Root = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            Port = FreePort();
            fProcess = Start(Port, Root);
        }

        public string Server { get { return "127.0.0.1," + Port; } }

        // - An MDI main window like the program's, shown, with this stand-in the only server of the program's list
        public Form MainWindow()
        {
            Program.FullServerList = new DatabaseList();
            // The list's server field is private, so reflection replaces it; the string must match
            // DatabaseList's field name.
            typeof(DatabaseList).GetField("fServers", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(Program.FullServerList, new List<ServerItem> { new ServerItem(Server, User, Password) });
            Form lMain = new Form();
            lMain.IsMdiContainer = true;
            lMain.Show();
            return lMain;
        }

        // - The drive root's folder of a server path such as C:\Data\x.mdf
        public string Local(string aServerPath)
        {
            // Example: C:\Data\x.mdf becomes C/Data/x.mdf under Root.
            return Path.Combine(Root, aServerPath.Replace(":", "").Replace('\\', '/'));
        }

        public static int FreePort()
        {
            // Port 0 lets the OS choose a free port; the listener is stopped so the child process
            // can bind that port.
            TcpListener lListener = new TcpListener(IPAddress.Loopback, 0);
            lListener.Start();
            int lPort = ((IPEndPoint)lListener.LocalEndpoint).Port;
            lListener.Stop();
            return lPort;
        }

        public static Process Start(int aPort, string aRoot)
        {
            string lDll = Environment.GetEnvironmentVariable("STANDIN_DLL") ?? Path.GetFullPath(Path.Combine(
                AppDomain.CurrentDomain.BaseDirectory, "../../stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll"));
            ProcessStartInfo lInfo = new ProcessStartInfo("dotnet",
                "\"" + lDll + "\" --port " + aPort + " --root \"" + aRoot + "\" --login " + User + ":" + Password);
            lInfo.UseShellExecute = false;
            lInfo.RedirectStandardOutput = true;
            Process lProcess = Process.Start(lInfo);
            string lLine;
            // Blocks until a line containing "listening" appears, or until output ends if the
            // process exits first.
            while ((lLine = lProcess.StandardOutput.ReadLine()) != null && !lLine.Contains("listening"))
            {
            }
            // Keeps reading output so the child never stalls on a full pipe.
            new System.Threading.Thread(delegate() { lProcess.StandardOutput.ReadToEnd(); }) { IsBackground = true }.Start();
            return lProcess;
        }

        public void Dispose()
        {
            // Failures are ignored so one failed cleanup step doesn't skip the other.
            try { fProcess.Kill(); } catch { }
            try { Directory.Delete(Root, true); } catch { }
        }
    }

    /// <summary>
    /// xUnit creates one StandIn for all tests in this collection and disposes it after them.
    /// </summary>
    [CollectionDefinition("standin")]
    public class StandInCollection : ICollectionFixture<StandIn>
    {
    }
}
