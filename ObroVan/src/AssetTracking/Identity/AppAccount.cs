/*
 * Talks to the server's account HTTP endpoints: password sign-in returning a token result, sign-in
 * with that token result, and a name lookup using a bearer token. Each call builds a fresh
 * HttpClient whose base address is App.AppScheme, then ServerIP, then a slash. The client asks for
 * JSON and posts to, or gets, a path under AppName. Failures come back as null or the string
 * "Error" rather than as exceptions, after being recorded through Operation.AddSystemBug.
 */
using System;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using ObroVan.AssetTracking.Db;
using Newtonsoft.Json;

namespace ObroVan.AssetTracking.Identity
{
    public static class AppAccount
    {
        public static async Task<LoginResultViewModel> SignIn (string UserName , string Password ,bool RememberMe,  string AppName , string ServerIP)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    if (App.AppScheme == "https://")
                    {
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    }
                    client.BaseAddress = new System.Uri(App.AppScheme + ServerIP + "/");
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                    LoginViewModel Model = new LoginViewModel() {
                        UserName = UserName,
                        Password = Password,
                        RememberMe = RememberMe
                    };
                    // The request goes to scheme + ServerIP + "/" + AppName + "/Account/LoginAPI",
                    // with the model serialized as the JSON body.
                    HttpResponseMessage response = await client.PostAsJsonAsync(AppName + "/Account/LoginAPI", Model);
                    if (response.IsSuccessStatusCode)
                    {                        
                        LoginResultViewModel result = await response.Content.ReadAsAsync<LoginResultViewModel>();
                        return result;
                    }                    
                }
                // A non-success status gives null, the same as an exception, so both outcomes look
                // alike to the caller.
                return null;
            }
            catch(Exception ex)
            {
                // Recorded under the app name "ObroVan.AssetTracking", while the other two methods
                // use "ObroVan.Lite".
                ObroVan.AssetTracking.Db.Operation.AddSystemBug(ex, "AppAccount." + System.Reflection.MethodBase.GetCurrentMethod().Name, "ObroVan.AssetTracking", App.UserName);                                
                return null;
            }
        }
        public static async Task<string> SignIn(LoginResultViewModel LoginInfo, string AppName, string ServerIP)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    if (App.AppScheme == "https://")
                    {
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    }
                    client.BaseAddress = new System.Uri(App.AppScheme + ServerIP + "/");
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));                    
                    // Posts the whole result from the password sign-in back to the server as JSON.
                    HttpResponseMessage response = await client.PostAsJsonAsync(AppName + "/Account/LoginWithToken", LoginInfo);
                    if (response.IsSuccessStatusCode)
                    {
                        string result = await response.Content.ReadAsStringAsync();
                        // Serializing the already-read body string wraps it in JSON quotes and
                        // escapes inner quotes. A body of abc is therefore returned as "abc",
                        // quotes included.
                        return JsonConvert.SerializeObject(result);
                    }
                }

                // "Error" is the one value returned for both a non-success status and an
                // exception.
                return "Error";
            }
            catch (Exception ex)
            {
                ObroVan.AssetTracking.Db.Operation.AddSystemBug(ex, "AppAccount." + System.Reflection.MethodBase.GetCurrentMethod().Name, "ObroVan.Lite", App.UserName);
                return "Error";
                
            }
        }
        public static async Task<string> GetMyName(string AppName, string ServerIP,string token)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    if (App.AppScheme == "https://")
                    {
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    }                    
                    client.BaseAddress = new System.Uri(App.AppScheme + ServerIP + "/");
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                    // The token goes in an Authorization: Bearer header; the two sign-in calls
                    // send no such header.
                    client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);                    
                    HttpResponseMessage response = await client.GetAsync(AppName + "/Account/GetMyName");
                    if (response.IsSuccessStatusCode)
                    {
                        string result = await response.Content.ReadAsStringAsync();
                        // Displays the same quoted string in a modal message box before returning
                        // it.
                        System.Windows.MessageBox.Show(JsonConvert.SerializeObject(result));
                        return JsonConvert.SerializeObject(result);
                    }
                }

                return "Error";
            }
            catch (Exception ex)
            {
                ObroVan.AssetTracking.Db.Operation.AddSystemBug(ex, "AppAccount." + System.Reflection.MethodBase.GetCurrentMethod().Name, "ObroVan.Lite", App.UserName);
                return "Error";
            }
        }
    }
}
