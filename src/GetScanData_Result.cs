/*
 * Holds one record keyed by the non-nullable ints Towing_Id and StorageId, with a nullable status
 * id, a status label, a nullable decimal due amount, and location, section, row and space names.
 */
namespace DLMSWebAPI
{
    using System;
    
    public partial class GetScanData_Result
    {
        public int Towing_Id { get; set; }
        public Nullable<int> Storage_Status_Id { get; set; }
        public string Status { get; set; }
        public Nullable<decimal> DueAmount { get; set; }
        public string Location_Name { get; set; }
        public string Section_Name { get; set; }
        public string Row_Name { get; set; }
        public string Space_Name { get; set; }
        public int StorageId { get; set; }
        /// <summary>
        /// ReleaseDate is a string, not a DateTime, so any parsing or formatting is left to the
        /// caller.
        /// </summary>
        public string ReleaseDate { get; set; }
        public string Releaseby { get; set; }
    }
}
