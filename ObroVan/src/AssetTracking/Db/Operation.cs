/*
 * Records errors and messages in two places: the Windows event log, written on thread-pool tasks,
 * and the local AppBugLog table through ObroVanAlarmEntities. AddSystemBug drives both: it first
 * queues an event-log entry, then builds and saves a bug row synchronously. A shared lock keeps
 * event-log writes from the two AddLog overloads from running at once. Every method swallows its
 * own exceptions, so logging never throws back into the caller.
 */
using System;
using System.Windows;

namespace ObroVan.AssetTracking.Db
{
    public static class Operation
    {
        /// <summary>
        /// Shared by both AddLog overloads, so only one event-log write runs at a time.
        /// </summary>
        private static readonly object LockObj = new object();


        public static void AddLog(string AppName, string ClassName, string MethodName, Exception ex)
        {
            // Returns before the entry is written; any failure inside the task is discarded.
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    lock (LockObj)
                    {
                        // A null exception writes nothing to the event log.
                        if (ex != null)
                        {
                            System.Diagnostics.EventLog.WriteEntry(AppName, AppName + "." + ClassName + "." + MethodName + ":" + ex.ToString(), System.Diagnostics.EventLogEntryType.Error);
                        }
                    }
                }
                catch
                {

                }


            });
        }

        public static void AddLog(string Message, string AppName)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {

                    lock (LockObj)
                    {
                        System.Diagnostics.EventLog.WriteEntry(AppName, "Message:\n " + Message, System.Diagnostics.EventLogEntryType.Information);


                    }
                }
                catch { }
            });
        }



        /// <summary>
        /// Logs to the event log under the fixed source "Traking", passing UserName as the class
        /// name, then adds a bug record to the local database's AppBugLog.
        /// </summary>
        public static void AddSystemBug(Exception ex , string MethodName,string AppName ,string UserName)
        {

            try
            {

                AddLog("Traking", UserName, MethodName, ex);
                AppBugLog Bug = new AppBugLog();
                Bug.BugDate = DateTime.Now;
                // When ex is null, the row keeps only BugDate and default flag values but is still
                // saved below.
                if (ex != null)
                {
                    if (ex.Message != null)
                        if (ex.InnerException != null)
                            Bug.Message = ex.Message + " , Inner Exception: " + ex.InnerException.Message;
                        else
                            Bug.Message = ex.Message;
                    else
                        Bug.Message = "Message IS NULL";
                    if (ex.Source != null)
                        Bug.Source = ex.Source;
                    else
                        Bug.Source = "Source IS NULL";
                    if (ex.StackTrace != null)
                        if (ex.InnerException != null)
                            Bug.StackTrace = ex.StackTrace + " , Inner Exception: " + ex.InnerException.StackTrace;
                        else
                            Bug.StackTrace = ex.StackTrace;
                    else
                        Bug.StackTrace = "StackTrace IS NULL";
                    Bug.Solved = false;
                    Bug.Recived = false;
                    Bug.MethodName = MethodName;
                    Bug.AppName = AppName;


                }
                // The save runs on the caller's thread, unlike the event-log write queued above.
                using (ObroVanAlarmEntities Context = new ObroVanAlarmEntities())
                {
                    Context.AppBugLog.Add(Bug);
                    Context.SaveChanges();
                }
            }
            catch { }
        }
    }
}
