/*
 * Pairs a Towing_Id with a Row_Id, the only other id this type carries.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class SpaceParam
    {
        public int Towing_Id { get; set; }

        public int Row_Id { get; set; }

        public SpaceParam(int towid, int rowId)
        {
            Towing_Id = towid;
            Row_Id = rowId;
        }
    }
}
