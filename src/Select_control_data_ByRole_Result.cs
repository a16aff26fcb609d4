/*
 * Holds one permission row for a page control; only Per_Id is non-nullable.
 */
namespace DLMSWebAPI
{
    using System;
    
    
    public partial class Select_control_data_ByRole_Result
    {
        public int Per_Id { get; set; }
        public Nullable<int> Page_Id { get; set; }
        public Nullable<int> Control_Id { get; set; }
        public Nullable<bool> View_Hide { get; set; }
    }
}
