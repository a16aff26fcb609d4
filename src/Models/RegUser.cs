/*
 * Bundles a user id, role id, wrecker id and a message text. The single constructor requires all
 * four, and since the three ids are non-nullable ints, a caller with no id must pass 0 or another
 * number instead of null.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class RegUser
    {
        public int UserId
        {
            get { return _user_Id; }
            set { _user_Id = value; }
        }
        public int RoleId
        {
            get { return _role_Id; }
            set { _role_Id = value; }
        }
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        public int WreckerId
        {
            get { return _wreckerid; }
            set { _wreckerid = value; }
        }

        public RegUser(
            int user_Id,
            int role_Id,
            string message,
            int wreckerid

            )
        {
            UserId = user_Id;
            RoleId = role_Id;
            Message = message;
            WreckerId = wreckerid;
            }
        private int _user_Id;
        private int _role_Id;
        private string _message;


        private int _wreckerid;

    }
}
