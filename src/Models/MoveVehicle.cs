namespace DLMSWebAPI.Models
{
    public class MoveVehicle
    {
        public int? towing_Id { get; set; }
        public int? schedule_Id { get; set; }
        public int? created_By { get; set; }
        public int? nextSchedule_Id { get; set; }
    }
}
