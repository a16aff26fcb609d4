/*
 * Holds one crane type with its description and nullable creation and modification audit fields.
 */
namespace DLMSWebAPI
{
    using System;
    
    
    public partial class Select_Crane_Types_Result
    {
        public int Crane_Type_Id { get; set; }
        public string Description { get; set; }
        public Nullable<int> Created_By { get; set; }
        public Nullable<System.DateTime> Created_Date { get; set; }
        public Nullable<int> Modified_By { get; set; }
        public Nullable<System.DateTime> Modified_Date { get; set; }
        /// <summary>
        /// Delete_Flag may be null, which is distinct from false.
        /// </summary>
        public Nullable<bool> Delete_Flag { get; set; }
    }
}
