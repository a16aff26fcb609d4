/*
 * Pairs a non-nullable int TowedToId with a Description string, with no logic.
 */
namespace DLMSWebAPI
{
    public partial class GetTowedTo_Result
    {
        public int TowedToId { get; set; }
        public string Description { get; set; }
    }
}
