/*
 * Carries one wrecker's identity, contact details, license numbers with their expiry parts, and
 * map coordinates as settable properties with no logic between them.
 */
namespace DLMSWebAPI
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    
    public class Load_Wrecker_Result
    {

        public string Wrecker_Name { get; set; }

        public int Wrecker_Id { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        /// <summary>
        /// State is a nullable int, unlike the string City and Zip, so it holds a numeric value
        /// that may be absent.
        /// </summary>
        public Nullable<int> State { get; set; }

        public string Zip { get; set; }

        public string Telephone { get; set; }

        public string Contact_Name { get; set; }

        public string ASL_Num { get; set; }

        /// <summary>
        /// Expiry months and years are separate strings, and nothing here checks that they form a
        /// valid date, so callers must combine and validate them.
        /// </summary>
        public string ASL_Expiry_Month { get; set; }

        public string ASL_Expirty_Year { get; set; }

        public string TDLR { get; set; }

        public string TDLR_Expiry_Month { get; set; }

        public string TDLR_Expiry_Year { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        public string Code { get; set; }

        public string Latitude { get; set; }

        public string Longitude { get; set; }

    }

}
