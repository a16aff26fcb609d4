namespace DLMSWebAPI
{
    public class Get_WaiveReason_Result
    {
        public int WaiveReason_Id { get; set; }
        public string Description { get; set; }
    }
}
