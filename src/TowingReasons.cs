/*
 * Holds one towing reason with its description and two text codes, each exposed through a plain
 * get/set property.
 */
namespace DLMSWebAPI
{
    public class TowingReasons
    {
        /// <summary>
        /// Same name and int type as TowDetail.Towing_Reason_Id.
        /// </summary>
        int towing_Reason_Id;
        string description;
        string towModuleCode;
        string cADReason;
        int categoryId;
        public int Towing_Reason_Id { get => towing_Reason_Id; set => towing_Reason_Id = value; }
        public string Description { get => description; set => description = value; }
        public string TowModuleCode { get => towModuleCode; set => towModuleCode = value; }
        public string CADReason { get => cADReason; set => cADReason = value; }
        public int CategoryId { get => categoryId; set => categoryId = value; }
    }
}
