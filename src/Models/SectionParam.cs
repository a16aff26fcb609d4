/*
 * Pairs a Towing_Id with a Storage_Id. The second id is Storage_Id, not a section id.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class SectionParam
    {
        public int Towing_Id { get; set; }
       
        public int Storage_Id { get; set; }

        public SectionParam(int towid,int storageId)
        {
            Towing_Id = towid;
            Storage_Id = storageId;
        }
    }
}
