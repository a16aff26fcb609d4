/*
 * Carries a status record: a non-null integer StatusId and a text description, plus nullable flag,
 * user and timestamp fields.
 */
namespace DLMSWebAPI
{
    using System;
    
    public partial class SaveDispatchStatusByRecord_Result
    {
        public int StatusId { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Being nullable, this flag has three states: true, false, or null.
        /// </summary>
        public Nullable<bool> DeleteFlag { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
    }
}
