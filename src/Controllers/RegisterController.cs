/*
 * Checks a login request and returns the user's ids or a failure marker. POST HTML-encodes the
 * user name and rejects it if the encoded text contains any of the characters in a small
 * blocklist. It then fetches the user row through FI_ValidateUsers and compares the submitted
 * password with the stored hash. Every failure comes back as a RegUser with -2 ids and a wrecker
 * id of 0. A private helper creates a random reset token, stores it through ResetPassword, mails
 * it, and reports the outcome as 1, 0, -2 or -1.
 */
using DLMSWebAPI.Models;
using log4net;
using Microsoft.Reporting.WebForms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Web.Helpers;
using System.Web.Http;

namespace DLMSWebAPI.Controllers
{
    public class RegisterController : ApiController
    {
        private readonly ILog log = LogManager.GetLogger(typeof(RegisterController));
        // POST api/<controller>
        [System.Web.Mvc.ValidateInput(true)]
        [HttpPost]
        public RegUser POST(UserCreds cred)
        {
            RegUser Response = null;
            try
            {
                log.Info("Hello RegUser");
                log.Info("Cred " + cred);

                // A null cred throws here, not on the line above, because string concatenation
                // accepts null; the catch below then answers "Invalid User".
                log.Info("Cred User " + cred.UserName);

                // The regex runs on the encoded text, so any character the encoder escapes is
                // caught. For example, "a<b" becomes an entity that starts with & and ends with ;,
                // which gives a match count above zero.
                string str = System.Web.Security.AntiXss.AntiXssEncoder.HtmlEncode(cred.UserName.ToString(), false);
                var reg = new System.Text.RegularExpressions.Regex(@"[<>{}\[\];\&]", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                var matches = reg.Matches(str);

                if (matches.Count == 0)
                {
                    TALRATOEntities dbContext = new TALRATOEntities();

                    // User name, password and pin all go to the procedure, and the password is
                    // then checked again against the hash below.
                    List<Users> userMasterList = dbContext.FI_ValidateUsers(cred.UserName, cred.Password, cred.Pin).ToList();

                    // First() throws on an empty result. That exception falls to the catch, so an
                    // unknown user gets the same "Invalid User" reply as a wrong password.
                    Users user = userMasterList.First();
                    bool isValid = Crypto.VerifyHashedPassword(user.Password, cred.Password);
                    if (isValid)
                    {
                        Response = new RegUser(user.UserId, user.RoleId, "Success", user.WreckerId);
                    }
                    else
                    {
                        Response = new RegUser(-2,-2, "Invalid User",0);
                    }
                    
                }
                else
                { 
                    Response = new RegUser(-2,-2, "Failure: Wrong input Format.",0);
                }
            }
            catch (Exception e)
            {
                // Every exception, whether from a null input, an empty lookup, a database error or
                // a hash check error, produces one identical response. Only the log shows which
                // case happened.
                log.Info(e.Message);
                log.Info("Hello RegUser Invalid User");
                Response = new RegUser(-2,-2, "Invalid User",0);
            }

            return Response;
        }

        /// <summary>
        /// Returns 1 when the mail is sent, 0 when sending reports false, -2 when no user matches,
        /// and -1 on any exception.
        /// </summary>
        private int SendToken(string UserName)
        {
            int result = 0;
            try
            {
                TALRATOEntities dbContext = new TALRATOEntities();

                List<Mob_ValidateUser_Result> mobUserDetailsList = dbContext.Mob_ValidateUser(UserName).ToList();

                if (mobUserDetailsList != null)
                {
                    if (mobUserDetailsList.Count > 0)
                    {

                        Mob_ValidateUser_Result userDetails = mobUserDetailsList.FirstOrDefault();

                        // Generating token username
                        RandomNumberGenerator generator = new RNGCryptoServiceProvider();

                        // 32 random bytes encode to 44 Base64 characters, the last of which is one
                        // '=' pad. The replacements then strip '=' and '+' (and '%'), so the token
                        // ends up at most 43 characters long and may still contain '/'.
                        byte[] tokenBytes = new byte[32];
                        generator.GetBytes(tokenBytes);
                        string token = Convert.ToBase64String(tokenBytes);

                        //  removing special character
                        token = token.Replace("=", string.Empty);
                        token = token.Replace("%", string.Empty);
                        token = token.Replace("+", string.Empty); 

                        int UsedID = Convert.ToInt32(mobUserDetailsList.FirstOrDefault().User_Id);

                        //  save token & time
                        dbContext.ResetPassword(token, Convert.ToInt32(mobUserDetailsList.FirstOrDefault().User_Id));

                        // Send token to User EMail Address
                        SmtpMail Mail = new SmtpMail();
                        // The token is already saved by this point, so a send that returns false
                        // or throws still leaves the token stored.
                        if (Mail.SendForgotPasswordEmail(Convert.ToString(userDetails.Email), Convert.ToString(userDetails.First_Name), Convert.ToString(userDetails.Last_Name), Convert.ToInt32(userDetails.User_Id), token))
                        {
                            result = 1;
                        }
                        else
                            result = 0;
                    }
                    else
                        result = -2;
                }
                else
                    result = -2;
            }
            catch (Exception)
            {
                result = -1;
            }

            return result;
        }

    }
}
