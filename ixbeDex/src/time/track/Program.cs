/*
 * Runs per-account ixbeDex clients on a one-minute schedule, under the Windows service controller
 * or, when interactive or on Mono, as a console process. Start builds the client list from the
 * cloud account entries and drops clients without a connection string. It then waits for the next
 * whole minute and drives CheckStatus from a timer until the shared autoEvent is signalled.
 * CheckStatus runs every client's ProcessService in parallel, and checkRunning keeps ticks from
 * overlapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Threading;

using time.track.framework;
using time.track.logic;
using time.track.utils;
using time.track.utils.Shared;

namespace time.track
{
    internal class Program
    {
        public const string ServiceName = "timetrack_Service";

        // Our state object.
        private static AutoResetEvent autoEvent;
        private static readonly List<ixbeDex> listServices = new List<ixbeDex>();
        /// <summary>
        /// 0 while no tick runs, 1 while CheckStatus is working; switched atomically with
        /// Interlocked.
        /// </summary>
        private static int checkRunning;

        [STAThread]
        private static void Main()
        {
            // Mono reports every process as not interactive and has no service control manager:
            // there the service runs in console mode.
            if (!Environment.UserInteractive && Type.GetType("Mono.Runtime") == null)
            {
                // ServiceBase.Run blocks until the service stops, then the service is disposed.
                using (var service = new Service())
                    ServiceBase.Run(service);
            }
            else
            {
                // Start blocks on autoEvent, so Stop runs only once Start returns, for example
                // when no client is left.
                Start("console mode");
                Stop();
            }
        }

        private static void Start(string startMode)
        {
            autoEvent = new AutoResetEvent(false);
            List<string> listAccounts;
            // Each account entry is expected as "name|flag"; entries without a '|' are only
            // logged.
            if (ixbeDex.CheckCloud(out listAccounts))
            {
                foreach (var item in listAccounts)
                {
                    Log.Info(item);
                    var par = item.Split('|');
                    if(par.Length > 1)
                    {
                        // Convert.ToBoolean accepts only true or false in any case; any other
                        // value throws FormatException out of Start.
                        if(Convert.ToBoolean(par[1]))
                        {
                            Log.Info($"Start service for account: {par[0]}");
                            listServices.Add(new ixbeDex(par[0]));
                        }
                        else
                        {
                            Log.Info($"Account, does not have service on cloud: {par[0]}");
                            // The client is constructed but not kept, so it never gets a tick.
                            new ixbeDex(par[0]);
                        }
                    }
                }
            }
            else
            {
                // When CheckCloud reports false, a single client with an empty account name is
                // run.
                listServices.Add(new ixbeDex(""));
            }

            // Iterating over a copy lets items be removed from listServices inside the loop.
            foreach (var item in listServices.ToList())
            {
                // A client without a connection string is skipped; the others still start.
                if(string.IsNullOrEmpty(item.SqlConnectionString))
                {
                    Log.Info($"Client {item.ClientId} does not have a database or it is invalid!");
                    listServices.Remove(item);
                }
            }

            // With no client left there is nothing to run: startup ends as before.
            if (listServices.Count == 0)
            {
                return;
            }

            Log.Info("Starting " + startMode);
            #region Calculate the number of seconds remaning for next minute
            // Example: at second 45 the thread sleeps 15 s; at second 0 it sleeps a full 60 s.
            int sleep = 60 - DateTime.Now.Second;
            Log.Debug("Sleep for(seconds), to start at 0s: " + sleep);
            Thread.Sleep(sleep * 1000);
            #endregion
            // Due time 0 fires the first tick right after the sleep, then every 60000 ms.
            var timer = new Timer(CheckStatus, autoEvent, 0, 60000);
            // Blocks this thread until Stop or OnStop sets the event; disposing the timer then
            // stops new ticks.
            autoEvent.WaitOne();
            timer.Dispose();
        }

        private static void Stop()
        {
            autoEvent.Set();
        }

        public static void CheckStatus(object stateInfo)
        {
            // Only the caller that flips checkRunning from 0 to 1 proceeds; the others return at
            // once.
            if (Interlocked.CompareExchange(ref checkRunning, 1, 0) != 0)
                return;
            try
            {
                var tasks = new List<System.Threading.Tasks.Task>();
                foreach (var service in listServices)
                {
                    // Each client runs on the thread pool, and its exception is logged here so one
                    // failing client does not stop the others.
                    var task = System.Threading.Tasks.Task.Run(() => {
                        try
                        {
                            if (service.UseCloud)
                            {
                                Log.Info($"Check status of client: {service.ClientId}");
                            }
                            service.ProcessService();
                        }
                        catch (Exception ex)
                        {
                            Log.Error("", ex);
                        }
                    });
                    tasks.Add(task);
                }

                // Waiting here means a tick returns only after every client finishes; a timer
                // callback arriving during a slow run is skipped.
                System.Threading.Tasks.Task.WaitAll(tasks.ToArray());
            }
            catch (Exception ex)
            {
                Log.Error("", ex);
            }
            finally
            {
                // Resetting in finally lets the next tick run even after an error.
                Interlocked.Exchange(ref checkRunning, 0);
            }
        }

        public class Service : ServiceBase
        {
            private Thread _thread;
            private readonly ManualResetEvent _shutdownEvent = new ManualResetEvent(false);

            public Service()
            {
                ServiceName = Program.ServiceName;
            }

            protected override void OnStart(string[] args)
            {
                // Start blocks until stopped, so it gets its own thread and OnStart can return; as
                // a background thread it does not keep the process alive.
                _thread = new Thread(() => Start("service mode"))
                {
                    Name = "ServiceThread",
                    IsBackground = true
                };

                _thread.SetApartmentState(ApartmentState.STA);
                _thread.Start();
            }

            protected override void OnStop()
            {
                _shutdownEvent.Set();
                // Setting autoEvent releases WaitOne in Start, which then disposes the timer.
                autoEvent.Set();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    _shutdownEvent.Dispose();

                base.Dispose(disposing);
            }
        }
    }
}
