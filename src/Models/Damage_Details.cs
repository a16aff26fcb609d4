namespace DLMSWebAPI.Models
{
    public class Damage_Details
    {
        public int DamageNotedId { get; set; }
        public int TowingId { get; set; }
        public int DamageId { get; set; }
        public int PartId { get; set; }
        public Damage_Details(int damageNotedId, int towingId, int damageId, int partId)
        {
            DamageNotedId = damageNotedId;
            TowingId = towingId;
            DamageId = damageId;
            PartId = partId;
        }
    }
}
