/*
 * Holds a crane type as an integer identifier and a description string, each a get/set property
 * over its own private field, with no validation.
 */
using System.Net.Http;
using System.Web.Http;

namespace DLMSWebAPI
{
    public class CraneTypes
    {
        private int _Crane_Type_Id;

        private string _Description;

        public int Crane_Type_Id
        {
            get { return _Crane_Type_Id; }
            set { _Crane_Type_Id = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
    }
}
