/*
 * Pairs a wrecker type id with its description, both set by the constructor; with no ToString
 * override, its text form is the type name.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class GetWreckerType
    {
        private int _WreckerTypeId;
        private string _Description;
        public int WreckerTypeId { get => _WreckerTypeId; set => _WreckerTypeId = value; }
        public string Description { get => _Description; set => _Description = value; }

        public GetWreckerType(int wreckertypeid,string description)
        {
            this.WreckerTypeId = wreckertypeid;
            this.Description = description;
        }
    }
}
