/*
 * Holds an operator's numeric id, user name and full name, all set together by the constructor.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class Crane_Operater
    {
        private int _userid;
        private string _username;
        private string _userfirstlastname;

        public int UserId { get => _userid; set => _userid = value; }
        public string UserName { get => _username; set => _username = value; }
        public string UserFLName { get => _userfirstlastname; set => _userfirstlastname = value; }

        public Crane_Operater(int uid, string uname, string ufirstlastname)
        {
            this.UserId = uid;
            this.UserName = uname;
            this.UserFLName = ufirstlastname;
        }
        /// <summary>
        /// Returns only UserName, so a list of operators displays user names; a null name gives
        /// null text.
        /// </summary>
        public override string ToString()
        {
            return this.UserName;
        }
    }
}
