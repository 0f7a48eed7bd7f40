/*
 * Stores a signed-in user's identity and token with its expiry, linked to their AppBugLog rows.
 * The constructor starts that collection empty, so it is not null on new objects.
 */
namespace ObroVan.AssetTracking.Db
{
    using System;
    using System.Collections.Generic;
    
    public class AppUser
    {
        public AppUser()
        {
            this.AppBugLog = new HashSet<AppBugLog>();
        }
    
        public System.Guid GuidID { get; set; }
        public string UserName { get; set; }
        public string Token { get; set; }
        public int UserID { get; set; }
        public System.DateTime TokenExpire { get; set; }
        public System.DateTime LastloginDate { get; set; }
    
        public virtual ICollection<AppBugLog> AppBugLog { get; set; }
    }
}
