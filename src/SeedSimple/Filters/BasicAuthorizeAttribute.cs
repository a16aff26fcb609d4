/*
 * Web API authorization filter that lets a request through only when its Basic Authorization
 * header carries a user name and password matching a database user's stored hash. OnAuthorization
 * calls Authenticate, which calls GetUserNameAndPassword, which uses GetCredentials to
 * base64-decode the header and split it at the first colon. Failures are logged through the shared
 * log field and stop the request by assigning actionContext.Response, which Web API returns
 * instead of running the action. Whenever Authenticate returns false, OnAuthorization sets 401,
 * replacing any 403 or 400 that Authenticate assigned.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Principal;
using System.Text;
using System.Web.Http;
using System.Web.Http.Controllers;
using WebMatrix.WebData;

namespace SeedSimple.Filters
{
    /// <summary>
    /// Can be placed on a controller or an action, more than once, and is inherited by subclasses.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
    public class BasicAuthorizeAttribute : AuthorizeAttribute
    {
        /// <summary>
        /// Shared by every method here; entries go to the logger named after the HDFilesController
        /// type.
        /// </summary>
        private log4net.ILog log = log4net.LogManager.GetLogger(typeof(global::DLMSWebAPI.Controllers.HDFilesController));
        private string DecodeFrom64(string encodedData)
        {

            byte[] encodedDataAsBytes = System.Convert.FromBase64String(encodedData);

            return System.Text.ASCIIEncoding.ASCII.GetString(encodedDataAsBytes);

        }
        /// <summary>
        /// The header parameter "Ym6lCpNlV4YugF==" decodes to "bob:secret"; invalid base64 throws,
        /// and the caller catches it.
        /// </summary>
        private string[] GetCredentials(System.Net.Http.Headers.AuthenticationHeaderValue authHeader)
        {
            var encodedUserPass = authHeader.Parameter;
            // ISO-8859-1 maps each byte to one character, so non-ASCII bytes in the credentials
            // are kept rather than replaced.
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
            string userPass = encoding.GetString(Convert.FromBase64String(encodedUserPass));
            // Splitting into at most two parts keeps later colons in the password: "bob:pa:ss"
            // gives "bob" and "pa:ss". With no colon there is only one part.
            return userPass.Split(new[] { ':' }, 2);
        }
        private enum AuthType
        {
            basic,
            cookie
        }

        private bool GetUserNameAndPassword(HttpActionContext actionContext, out string username, out string password, out AuthType authType)
        {
            log.Info("Starting GetUserNameAndPassword method...");
            // These defaults make sure every out parameter is assigned on every path, including
            // after a caught exception.
            authType = AuthType.basic;
            bool bReturn = false;
            username = string.Empty;
            password = string.Empty;
             
            try
            {
                var authHeader = actionContext.Request.Headers.Authorization;
                if (authHeader != null)
                {
                    try
                    {
                        // The scheme is matched case-insensitively, and a blank parameter is
                        // treated as no credentials.
                        if (authHeader.Scheme.Equals("basic", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrWhiteSpace(authHeader.Parameter))
                        {
                            string[] credentials=GetCredentials(authHeader);
                            username = credentials[0];
                            // With no colon in the decoded text, this index is out of range; the
                            // inner catch logs it and the result is false.
                            password = credentials[1];
                            bReturn = true;
                        }
                    }
                    catch(Exception ex)
                    {
                        var strconstruct = new StringBuilder();
                        strconstruct.Append("Date/Time of Exception :" + System.DateTime.Now.ToString());
                        strconstruct.AppendLine(" Method: GetUserNameAndPassword" );
                        strconstruct.AppendLine("Error1:" );
                        strconstruct.Append(ex.Message);
                        log.Error(strconstruct);
                        bReturn = false;
                    }
                }
                else
                {
                    var strconstruct = new StringBuilder();
                    strconstruct.Append("Date/Time of Exception :" + System.DateTime.Now.ToString());
                    strconstruct.AppendLine(" Method: GetUserNameAndPassword(Auth Else block)");
                    // If GetValues throws here, the outer catch logs it as Error2, and the result
                    // stays false.
                    var query = actionContext.Request.Headers.GetValues("Authorization");
                    strconstruct.AppendLine(query.FirstOrDefault());
                    log.Error(strconstruct);
                    bReturn = false;
                }
            }
            catch(Exception ex)
            {
                var strconstruct = new StringBuilder();
                strconstruct.Append("Date/Time of Exception :" + System.DateTime.Now.ToString());
                strconstruct.AppendLine(" Method: GetUserNameAndPassword" );
                strconstruct.AppendLine("Error2:" );
                strconstruct.Append(ex.Message);
                log.Error(strconstruct);
            }
            return bReturn;
        }

        private bool Authenticate(HttpActionContext actionContext, out string username)
        {
            bool bReturn = false;
            username = string.Empty;
            string password;
            AuthType authType;
            if (GetUserNameAndPassword(actionContext, out username, out password, out authType))
            {
                if (authType == AuthType.basic)
                {
                    // Takes the first row the query returns, or null when no user matches.
                    global::DLMSWebAPI.Users user = new global::DLMSWebAPI.TALRATOEntities().FI_ValidateUsers(username, password, null).FirstOrDefault();
                    // Both a matching row and a hash match against the plaintext password are
                    // required.
                    if (user != null && System.Web.Helpers.Crypto.VerifyHashedPassword(user.Password, password))
                    {
                        var strconstruct = new StringBuilder();
                        strconstruct.Append("Date/Time of Exception :" + System.DateTime.Now.ToString());
                        strconstruct.AppendLine("Method: Authenticate");
                        // Logs the user name, with the password masked.
                        strconstruct.AppendLine("Parameters:username//password" + username + ", ****");
                        log.Error(strconstruct);
                        bReturn = true;
                    }
                    else
                    {
                        var strconstruct = new StringBuilder();
                        strconstruct.Append("Date/Time of Exception :" + System.DateTime.Now.ToString());
                        strconstruct.AppendLine("Method: Authenticate");
                        strconstruct.AppendLine("Parameters:username//password" + username + ", ****");
                        strconstruct.Append(HttpStatusCode.Forbidden);
                        log.Error(strconstruct);
                        // Returning false after setting 403 leads OnAuthorization to overwrite it
                        // with 401.
                        actionContext.Response = new HttpResponseMessage(HttpStatusCode.Forbidden);
                    }
                }
                else
                {
                    if (WebSecurity.IsAuthenticated)
                        bReturn = true;
                    username = WebSecurity.CurrentUserName;
                }
            }
            else
            {
                var strconstruct = new StringBuilder();
                strconstruct.Append("Date/Time of Exception :" + System.DateTime.Now.ToString());
                strconstruct.AppendLine("Method: Authenticate");
                strconstruct.Append(HttpStatusCode.BadRequest);
                log.Error(strconstruct);
                // Reached when no credentials could be extracted, such as a missing header or a
                // non-Basic scheme.
                actionContext.Response = new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            return bReturn;
        }

        private bool isAuthorized(string username)
        {
            return true;
        }

        public override void OnAuthorization(HttpActionContext actionContext)
        {
            string username;
            // On success, Response is left null, so the request goes on to the action.
            if (Authenticate(actionContext, out username))
            {
                if (!isAuthorized(username))
                {
                    var strconstruct = new StringBuilder();
                    strconstruct.Append("Date/Time of Exception :" + System.DateTime.Now.ToString());
                    strconstruct.AppendLine("Method: OnAuthorization");
                    strconstruct.Append(HttpStatusCode.MultipleChoices);
                    log.Error(strconstruct);
                    actionContext.Response = new HttpResponseMessage(HttpStatusCode.MultipleChoices);
                }
            }
            else
            {
                var strconstruct = new StringBuilder();
                strconstruct.Append("Date/Time of Exception :" + System.DateTime.Now.ToString());
                strconstruct.AppendLine("Method: OnAuthorization");
                strconstruct.Append(HttpStatusCode.Unauthorized);
                log.Error(strconstruct);
                // Also reached after Authenticate set 400 or 403, so the client always receives
                // 401 on any failure.
                actionContext.Response = new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }
        }
    }
}
