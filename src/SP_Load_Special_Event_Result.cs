/*
 * Pairs an integer special event id with its description text.
 */
namespace DLMSWebAPI
{
    public class SP_Load_Special_Event_Result
    {
        public int Special_Event_Id { get; set; }
        public string Description { get; set; }
    }
}
