using System;
using System.Data.SqlClient;
using System.Threading;

namespace SQLHelper
{
    // Runs one SQL batch on a worker thread. DoWork returns at once; OnDone is raised once,
    // on the thread that called DoWork when it has a message loop, with result 1 and an open
    // reader, or with a null reader and Error set when the batch failed (also after the reader, when
    // the handler met the server's error on a later statement while reading it).
    public class QueryThread
    {
        public delegate void OnDoneEvent(int result, SqlDataReader SQLReader, QueryThread aQueryThread, string aSQL);
        public delegate void OnFinishedEvent(QueryThread aQueryThread);

        public event OnDoneEvent OnDone;
        public event OnFinishedEvent OnFinished;

        private string fName = "";
        private string fServer = "";
        private string fDatabase = "";
        private int fTimeout = 0;
        private bool fOnlyexecute = false;
        private Exception fError = null;
        private SqlCommand fCommand = null;
        private SynchronizationContext fContext = null;

        public string Name
        {
            get { return fName; }
            set { fName = value; }
        }

        public string Server
        {
            get { return fServer; }
            set { fServer = value; }
        }

        public string Database
        {
            get { return fDatabase; }
            set { fDatabase = value; }
        }

        public int Timeout
        {
            set { fTimeout = value; }
        }

        public bool Onlyexecute
        {
            set { fOnlyexecute = value; }
        }

        public Exception Error
        {
            get { return fError; }
        }

        public void DoWork(string aSQL, string aConnectionString)
        {
            // Cleared so that a reused instance does not report the failure of an earlier batch.
            fError = null;
            // Captured on the calling thread before the worker starts. When it is null, both
            // events run on the worker thread.
            fContext = SynchronizationContext.Current;
            Thread lThread = new Thread(delegate() { Run(aSQL, aConnectionString); });
            lThread.Name = fName;
            lThread.IsBackground = true;
            lThread.Start();
        }

        public void Stop()
        {
            // Copied first because the worker clears fCommand when it finishes. Cancel errors are
            // swallowed, and with no running command this does nothing.
            SqlCommand lCommand = fCommand;
            if (lCommand != null)
            {
                try
                {
                    lCommand.Cancel();
                }
                catch { }
            }
        }

        private void Run(string aSQL, string aConnectionString)
        {
            SqlDataReader lReader = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(aConnectionString))
                {
                    try
                    {
                        conn.Open();
                        fCommand = new SqlCommand(aSQL, conn);
                        // A value of 0, the default, lets the command wait without a time limit.
                        fCommand.CommandTimeout = fTimeout;
                        if (fOnlyexecute)
                            fCommand.ExecuteNonQuery();
                        else
                            lReader = fCommand.ExecuteReader();
                    }
                    catch (Exception e)
                    {
                        fError = e;
                    }
                    // Raised whether or not the batch succeeded. With Onlyexecute the reader is
                    // always null, and a successful run leaves Error null.
                    Raise(delegate()
                    {
                        if (OnDone != null)
                        {
                            try
                            {
                                OnDone(1, lReader, this, aSQL);
                            }
                            catch (SqlException e)
                            {
                                // - the server's error on a later statement of the batch, met while the handler read the reader
                                fError = e;
                                OnDone(1, null, this, aSQL);
                            }
                        }
                    });
                    // Closed only after the handler has returned, because Send is synchronous. The
                    // handler may read the reader but must not keep it.
                    if (lReader != null)
                        lReader.Close();
                }
            }
            catch (Exception e)
            {
                fError = e;
            }
            finally
            {
                // Cleared so that a later Stop has nothing to cancel.
                fCommand = null;
            }
            // Always raised last, after the connection is disposed, even when OnDone had no
            // handler or the connection failed.
            Raise(delegate()
            {
                if (OnFinished != null)
                    OnFinished(this);
            });
        }

        private void Raise(ThreadStart aEvent)
        {
            // Send blocks this worker until the captured thread has run the event. If that thread
            // waits for the worker, neither moves on.
            if (fContext != null)
                fContext.Send(delegate(object o) { aEvent(); }, null);
            else
                aEvent();
        }
    }
}
