namespace DLMSWebAPI.Models
{
    public class RescheduleAuction
    {
        public int? towing_Id { get; set; }
        public int? schedule_Id { get; set; }
        public int? reason_Id { get; set; }
        public int? created_By { get; set; }
        public string reason { get; set; }
        public int? bidder_Id { get; set; }
        public int? nextSchedule_Id { get; set; }
    }
}
