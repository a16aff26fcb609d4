/*
 * Bundles a user name, password and numeric pin, which the constructor sets together. Because Pin
 * is an int, leading zeros are not kept: a pin typed as 0042 is stored and read back as 42.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class UserCreds
    {

        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        public int Pin
        {
            get { return _pin; }
            set { _pin = value; }
        }
        public UserCreds(
            string username,
            string password,
            int pin

        )
        {
            UserName = username;
            Password = password;
            Pin = pin;

        }
        private string  _username;
        private string _password;
        private int _pin;


    }
}
