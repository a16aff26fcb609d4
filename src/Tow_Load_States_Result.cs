/*
 * Holds one state as an id and a name, the same shape as TowStates yet a distinct type, so moving
 * data between the two means copying each property.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Web;
using System.Web.Http;

namespace DLMSWebAPI
{
    /// <summary>
    /// This class holds Load State Data
    /// </summary>
    public class Tow_Load_States_Result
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
