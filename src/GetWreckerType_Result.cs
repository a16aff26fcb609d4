namespace DLMSWebAPI
{
    public partial class GetWreckerType_Result
    {
        public int WreckerTypeId { get; set; }
        public string Description { get; set; }
    }
}
