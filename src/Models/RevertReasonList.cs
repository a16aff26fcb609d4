namespace DLMSWebAPI.Models
{
    public class RevertReasonList
    {
        public int Reason_Id { get; set; }
        public string Reason_Desc { get; set; }

        public RevertReasonList(int reasonId, string reasonDesc)
        {
            Reason_Id = reasonId;
            Reason_Desc = reasonDesc;
        }
    }
}
