/*
 * Pairs a non-nullable int Id, which defaults to 0, with a Reason string.
 */
namespace DLMSWebAPI
{
    public partial class GetRejectionReason_Result
    {
        public int Id { get; set; }
        public string Reason { get; set; }
    }
}
