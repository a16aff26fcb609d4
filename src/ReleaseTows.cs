/*
 * Carries a released tow record as settable properties, with no validation or behavior.
 */
namespace DLMSWebAPI
{
    public partial class ReleaseTows
    {
        public int Towing_Id { get; set; }
        public string Status { get; set; }
        public string VIN { get; set; }
        public string TAG { get; set; }
        public string Make { get; set; }
        public string Color { get; set; }
        public string ReleaseBy { get; set; }
        /// <summary>
        /// The release date is a plain string, and nothing here parses it or checks its format.
        /// </summary>
        public string ReleasedDate { get; set; }
        public string TCN { get; set; }
    }
}
