/*
 * Holds a user's id, full name and first-last name as plain get/set properties with backing fields
 * and no validation.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace DLMSWebAPI
{
    public class CraneOperater
    {
        private int uSER_ID;

        public int USER_ID
        {
            get { return uSER_ID; }
            set { uSER_ID = value; }
        }
        private string user_Full_Name;

        public string User_Full_Name
        {
            get { return user_Full_Name; }
            set { user_Full_Name = value; }
        }
        private string user_First_Last_Name;

        public string User_First_Last_Name
        {
            get { return user_First_Last_Name; }
            set { user_First_Last_Name = value; }
        }
    }
}
