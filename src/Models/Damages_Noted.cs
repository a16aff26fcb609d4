namespace DLMSWebAPI.Models
{
    public class Damages_Noted
    {
        public int TowingId { get; set; }
        public int DamageId { get; set; }
        public int PartId { get; set; }
        public int UserId { get; set; }
    }
}
