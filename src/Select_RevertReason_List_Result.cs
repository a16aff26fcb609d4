namespace DLMSWebAPI
{
    public partial class Select_RevertReason_List_Result
    {
        public int Reason_Id { get; set; }
        public string Reason_Desc { get; set; }
    }
}
