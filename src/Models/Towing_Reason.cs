/*
 * Holds a tow reason's id, description, TowModuleCode, CADReason and CategoryId, all set through
 * one constructor.
 */
namespace DLMSWebAPI.Models
{
    public class Towing_Reason
    {
        public int Tow_Reason_Id { get; set; }
        public string Description { get; set; }

        public string TowModuleCode { get; set; }
        public string CADReason { get; set; }
        public int CategoryId { get; set; }
        public Towing_Reason(int towReasonId, string desc,string tmcode,string cadrsn,int CatId)
        {
            Tow_Reason_Id = towReasonId;
            Description = desc;
            TowModuleCode = tmcode;
            CADReason = cadrsn;
            CategoryId = CatId;
        }
        /// <summary>
        /// Returns only Description, so TowModuleCode, CADReason and CategoryId never appear in the
        /// string form.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
    }
}
