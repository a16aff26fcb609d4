namespace DLMSWebAPI.Models
{
    /// <summary>
    /// A tow company (wrecker) as api/TowCompany lists it and takes it to save; TowCompanyId 0 adds
    /// a new company. The city licence is the ASL, the state licence the TDLR licence.
    /// </summary>
    public class TowCompany
    {
        public int TowCompanyId { get; set; }
        public string TowCompanyName { get; set; }
        public string CityLicAslNum { get; set; }
        public string CityLicAslExpMonth { get; set; }
        public string CityLicAslExpYear { get; set; }
        public string StateLicAslNum { get; set; }
        public string StateLicAslExpMonth { get; set; }
        public string StateLicAslExpYear { get; set; }
        public string Address1 { get; set; }
        public string City { get; set; }
        public int? State { get; set; }
        public string Zip { get; set; }
        public string Telephone { get; set; }
        public string Fax { get; set; }
        public string ContactName { get; set; }
        public string Email { get; set; }
        public string Website { get; set; }
        public string Code { get; set; }
        public int? NumOfUnits { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
    }
}
