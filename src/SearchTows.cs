/*
 * Carries one tow record with an integer Towing_Id, while every other field, including dates and
 * identifiers, is kept as a string.
 */
namespace DLMSWebAPI
{
    public partial class SearchTows
    {
        public int Towing_Id { get; set; }
        public string TAG { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Color { get; set; }
        /// <summary>
        /// Tow_Date and Created_Date are strings, so sorting or comparing them follows text order
        /// rather than date order.
        /// </summary>
        public string Tow_Date { get; set; }
        public string VIN { get; set; }
        public string TCN { get; set; }
        public string Status { get; set; }
        public string Tow_Reason { get; set; }
        public string Created_Name { get; set; }
        public string Space_Id { get; set; }
        public string Created_Date { get; set; }
        public string WreckerName { get; set; }
        public string Storage_Location { get; set; }
        public string Towed_From { get; set; }
        /// <summary>
        /// These three identifiers are strings with lowercase-first names, unlike the integer
        /// Towing_Id.
        /// </summary>
        public string event_Id { get; set; }
        public string crash_Id { get; set; }
        public string case_Id { get; set; }
    }
}
