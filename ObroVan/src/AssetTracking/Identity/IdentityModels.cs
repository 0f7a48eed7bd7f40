/*
 * Carry the login exchange: LoginViewModel is posted as JSON, and LoginResultViewModel is read
 * from the response and can be posted back for token sign-in.
 */
using System;

namespace ObroVan.AssetTracking.Identity
{    
    public class LoginViewModel
    {
        public string UserName { get; set; }                
        public string Password { get; set; }        
        public bool RememberMe { get; set; }        
    }
    public class LoginResultViewModel
    {
        public string UserName { get; set; }
        public Guid ID { get; set; }
        public int UserID { get; set; }
        public string Token { get; set; }
        public DateTimeOffset? TokenExpire { get; set; }        
    }
}
