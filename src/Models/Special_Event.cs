/*
 * Holds a special event's id and description, both set through the constructor.
 */
namespace DLMSWebAPI.Models
{
    public class Special_Event
    {
        public int Special_Event_Id { get; set; }
        public string Description { get; set; }
        public Special_Event(int specialEventId, string desc)
        {
            Special_Event_Id = specialEventId;
            Description = desc;
        }

        /// <summary>
        /// Returns only Description, so the id never shows in the string form; a null Description
        /// yields null.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
    }
}
