/*
 * One recorded application error: date, message, source, stack trace, method and app name, with
 * Recived and Solved flags, plus an optional link to the AppUser who hit it.
 */
namespace ObroVan.AssetTracking.Db
{
    using System;
    
    public class AppBugLog
    {
        public int BugLogID { get; set; }
        public Nullable<System.DateTime> BugDate { get; set; }
        public string Message { get; set; }
        public string Source { get; set; }
        public string StackTrace { get; set; }
        public string MethodName { get; set; }
        public string AppName { get; set; }
        public Nullable<bool> Recived { get; set; }
        public bool Solved { get; set; }
        public Nullable<System.Guid> UserGuidID { get; set; }
    
        public virtual AppUser AppUser { get; set; }
    }
}
