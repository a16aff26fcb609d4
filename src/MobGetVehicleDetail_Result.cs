/*
 * Carries one towed vehicle's plate, VIN, descriptive text, storage lot and tow company names,
 * storage status and dates as settable properties, with no logic linking the fields.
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
    
    public class MobGetVehicleDetail_Result
    {

        public int Towing_Id { get; set; }

        public string LicensePlate { get; set; }

        public string StorageStatus { get; set; }

        public string LicenseState { get; set; }

        public string VIN { get; set; }

        public string Year { get; set; }

        public string MakeDescription { get; set; }

        public string ModelDescription { get; set; }

        public string StyleDescription { get; set; }

        public string VehicleTypeDescription { get; set; }

        public string StorageLotName { get; set; }

        public string TowCompanyName { get; set; }

        /// <summary>
        /// ReceivedDate is a nullable DateTime while Tow_Date and ReleasedDate are strings, so the
        /// three dates need different handling when compared or formatted.
        /// </summary>
        public Nullable<System.DateTime> ReceivedDate { get; set; }

        public string Tow_Date { get; set; }

        /// <summary>
        /// Storage_Status_Id is nullable and sits beside the StorageStatus text; nothing here keeps
        /// the two consistent.
        /// </summary>
        public Nullable<int> Storage_Status_Id { get; set; }

        public string ReleasedDate { get; set; }

    }

}
