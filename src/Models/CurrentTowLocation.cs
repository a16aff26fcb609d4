namespace DLMSWebAPI.Models
{
    public class CurrentTowLocation
    {
        public string StorageLot { get; set; }
        public string Section { get; set; }
        public string Row { get; set; }
        public string Space { get; set; }
        public int StatusId { get; set; }
        public string Message { get; set; }
        public CurrentTowLocation(string storageLot, string section, string row, string space, int statusId, string message)
        {
            StorageLot = storageLot;
            Section = section;
            Row = row;
            Space = space;
            StatusId = statusId;
            Message = message;
        }
    }
}
