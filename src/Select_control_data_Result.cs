/*
 * Has the same four properties as Select_control_data_ByRole_Result; only Per_Id is non-nullable.
 */
namespace DLMSWebAPI
{
    using System;
    
    
    public partial class Select_control_data_Result
    {
        public int Per_Id { get; set; }
        public Nullable<int> Page_Id { get; set; }
        public Nullable<int> Control_Id { get; set; }
        public Nullable<bool> View_Hide { get; set; }
    }
}
