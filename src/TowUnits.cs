/*
 * Plain data holder for one tow unit: an int id, a name and a CADUnit string, each a get/set
 * property over its own field, so a new instance has id 0 and null strings.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace DLMSWebAPI
{
    /// <summary>
    /// This class holds Tow Unit Data
    /// </summary>
    public class TowUnits
    {
        int Unit_id1;
        string Unit_Name1;
        string CADUnit1;

        public int Unit_id
        {
            get { return Unit_id1; }
            set { Unit_id1 = value; }
        }

        public string Unit_Name
        {
            get { return Unit_Name1; }
            set { Unit_Name1 = value; }
        }

        public string CADUnit
        {
            get { return CADUnit1; }
            set { CADUnit1 = value; }
        }
    }
}
