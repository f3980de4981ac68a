/*
 * Keeps the application-wide list of servers and loads it lazily, on first use or when the shared
 * notifier broadcasts mtUpdateDatabaseList. While each reachable server loads its databases,
 * progress is reported through mtStatusMessage notifications. The same StatusMessage instance is
 * updated and re-sent for every step, and mtServer is sent once the loop completes.
 */
using System;
using System.Collections.Generic;

namespace SQLAdministration
{
    public class DatabaseList
    {
        private List<ServerItem> fServers = null;
        private Observer refreshObserver;
        StatusMessage fMsg = new StatusMessage();
        
        public DatabaseList()
        {
            refreshObserver = new Observer(Program.NotiFyServer);
            refreshObserver.Update += new UpdateEventHandler(refreshObserver_Update);
        }

        void refreshObserver_Update(UpdateEventArgs e)
        {
            if (e.Message == MessageType.mtUpdateDatabaseList) DoRefreshList(false);
        }

        public List<ServerItem> Servers
        {
            get
            {
                if (fServers == null) DoRefreshList(false);
                return fServers;
            }
        }
        
        public void Load (bool afullload)
        {
            // Only the first load honours afullload; later refreshes triggered by the notifier
            // always reload without it.
            if (fServers == null) DoRefreshList(afullload);
        }

        private void DoRefreshList(bool afullload)
            {
            try
            {
                fMsg.Progress = 0;
                fMsg.Waitcursor = true;
                fMsg.Info = "Loading servers";
                Program.NotiFyServer.Notify(MessageType.mtStatusMessage, fMsg);
                
                fServers = FileUtils.LoadServers(false);
                // If no servers come back, the list stays null, mtServer is not sent, and the next
                // Servers access tries again; the finally block still clears the status.
                if (fServers == null) return;
                int iserv = 1;
                foreach (ServerItem iServer in fServers)
                {
                    // Progress is computed before the server is loaded: with three servers it
                    // reports 33, 67 and 100, so 100 appears while the last server is still
                    // loading.
                    fMsg.Progress = Convert.ToInt32(((iserv * 1.00) / (fServers.Count * 1.00)) * 100.00);
                    iserv ++;
                    fMsg.Info = "Loading Databases for server : " + iServer.Server;
                    Program.NotiFyServer.Notify(MessageType.mtStatusMessage, fMsg);
                    
                    // The empty finally catches nothing, so an exception from one server ends the
                    // loop and propagates after the outer finally resets the status.
                    try
                    {
                        if (iServer.Server.Length > 0)
                        {
                            if (FileUtils.PingServer(iServer.Server)) iServer.LoadDatabases(afullload); 
                        }
                    }
                    finally
                    {}
                }
                Program.NotiFyServer.Notify(MessageType.mtServer, null);
            }
            finally
            {
                fMsg.Progress = 0;
                fMsg.Info = "";
                fMsg.Waitcursor = false;
                Program.NotiFyServer.Notify(MessageType.mtStatusMessage, fMsg);
            }
        }
    }
}
