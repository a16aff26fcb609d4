/*
 * Plain data holder for one state, pairing an int id with a name; each property only reads and
 * writes its own private field.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace DLMSWebAPI
{
    /// <summary>
    /// This class holds State Data
    /// </summary>
    public class TowStates
    {
        int State_Id1;
        string State_Name1;

        public int State_Id
        {
            get { return State_Id1; }
            set { State_Id1 = value; }
        }

        public string State_Name
        {
            get { return State_Name1; }
            set { State_Name1 = value; }
        }
    }
}
