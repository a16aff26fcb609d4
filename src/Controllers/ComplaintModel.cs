namespace DLMSWebAPI.Controllers
{
    /// <summary>
    /// A citizen's complaint as api/complaint/SaveComplaintDetails takes it; complaintid 0 adds a
    /// new complaint. The date arrives as text.
    /// </summary>
    public class ComplaintModel
    {
        public int? complaintid { get; set; }
        public int? Complaint_Type_Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string ComplaintDate { get; set; }
        public string Description { get; set; }
    }
}
