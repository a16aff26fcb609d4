/*
 * Holds the same two properties as SP_Load_Special_Event_Result: id and description.
 */
namespace DLMSWebAPI
{
    public class SpecialEvent
    {
        public int Special_Event_Id { get; set; }
        public string Description { get; set; }
    }
}
