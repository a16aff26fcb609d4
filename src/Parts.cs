/*
 * Holds a part as an integer identifier paired with a text description.
 */
namespace DLMSWebAPI
{
    public partial class Parts
    {
        public int PartId { get; set; }
        public string Description { get; set; }
    }
}
