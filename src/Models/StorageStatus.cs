namespace DLMSWebAPI.Models
{
    public class StorageStatus
    {
        public int Status_Id { get; set; }
        public string Description { get; set; }
    }
}
