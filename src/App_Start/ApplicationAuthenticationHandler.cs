using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Helpers;
using System.Web.Http;
using log4net;

namespace DLMSWebAPI
{
    /// <summary>
    /// Signs in a request that carries Basic credentials: the user is checked as RegisterController
    /// does (FI_ValidateUsers, then the password hash) and becomes the request's principal. A request
    /// without credentials, or with wrong ones, goes on anonymous, so [Authorize] actions answer 401.
    /// </summary>
    public class ApplicationAuthenticationHandler : DelegatingHandler
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ApplicationAuthenticationHandler));

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            AuthenticationHeaderValue auth = request.Headers.Authorization;
            if (auth != null && string.Equals(auth.Scheme, "Basic", StringComparison.OrdinalIgnoreCase) && auth.Parameter != null)
            {
                try
                {
                    string pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Parameter));
                    int colon = pair.IndexOf(':');
                    if (colon > 0)
                    {
                        string userName = pair.Substring(0, colon), password = pair.Substring(colon + 1);
                        Users user = new TALRATOEntities().FI_ValidateUsers(userName, password, null).FirstOrDefault();
                        if (user != null && Crypto.VerifyHashedPassword(user.Password, password))
                        {
                            IPrincipal principal = new GenericPrincipal(new GenericIdentity(user.UserName, "Basic"), new[] { user.RoleId.ToString() });
                            request.GetRequestContext().Principal = principal;
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.Info("Basic sign-in failed: " + ex.Message);
                }
            }
            return base.SendAsync(request, cancellationToken);
        }
    }
}
