/*
 * Holds one vehicle record with plate, owner and lien details as settable properties; text values
 * are strings and the identifier fields are nullable integers.
 */
namespace DLMSWebAPI
{
    using System;
    
    public partial class SaveDMVRequest1_Result
    {
        public string LicensePlate { get; set; }
        public string Vin { get; set; }
        public string LicenseYear { get; set; }
        public string LicenseMonth { get; set; }
        /// <summary>
        /// Year, LicenseYear and LicenseMonth are strings rather than numbers, so no range is
        /// enforced here.
        /// </summary>
        public string Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string OwnerName { get; set; }
        public string OwnerAddress1 { get; set; }
        public string OwnerAddress2 { get; set; }
        public string LienName { get; set; }
        public string LienAddress1 { get; set; }
        public string LienAddress2 { get; set; }
        /// <summary>
        /// These four ids are Nullable&lt;int&gt;, so each may be null, and reading Value while it
        /// is null throws.
        /// </summary>
        public Nullable<int> MakeId { get; set; }
        public Nullable<int> ModelId { get; set; }
        public Nullable<int> Veh_Body_Color { get; set; }
        public Nullable<int> StyleId { get; set; }
    }
}
