namespace DLMSWebAPI.Models
{
    public class TowLoc
    {
        public int Towing_Id { get; set; }
        public int Space_Id { get; set; }
    }
}
