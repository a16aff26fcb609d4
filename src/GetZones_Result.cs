namespace DLMSWebAPI
{
    public partial class GetZones_Result
    {
        public int ZoneId { get; set; }
        public string ZoneName { get; set; }
    }
}
