namespace DLMSWebAPI.Models
{
    public class Damage_Types
    {
        public int DamageId { get; set; }
        public string Description { get; set; }
        public Damage_Types(int damageId, string description)
        {
            DamageId = damageId;
            Description = description;
        }
    }
}
