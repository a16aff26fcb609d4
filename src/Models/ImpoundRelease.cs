namespace DLMSWebAPI.Models
{
    /// <summary>
    /// A tow released from the impound lot: how it leaves (DriverMode), when, and by which user.
    /// </summary>
    public class ImpoundRelease
    {
        public int TowingId { get; set; }
        public string DriverMode { get; set; }
        public string ImpReleaseDate { get; set; }
        public int UserId { get; set; }
    }
}
