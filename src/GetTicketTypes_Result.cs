/*
 * Pairs a non-nullable int TicketTypeId with a Description string, with no logic.
 */
namespace DLMSWebAPI
{
    public partial class GetTicketTypes_Result
    {
        public int TicketTypeId { get; set; }
        public string Description { get; set; }
    }
}
