namespace DLMSWebAPI.Models
{
    public class Vehicle_Parts
    {
        public int PartId { get; set; }
        public string Description { get; set; }
        public Vehicle_Parts(int partId, string description)
        {
            PartId = partId;
            Description = description;
        }
    }
}
