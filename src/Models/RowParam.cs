/*
 * Pairs a Towing_Id with a Section_Id, both required by its only constructor.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class RowParam
    {
        public int Towing_Id { get; set; }

        public int Section_Id { get; set; }

        public RowParam(int towid,int sectionId)
        {
            Towing_Id = towid;
            Section_Id = sectionId;
        }
    }
}
