/*
 * Holds one towing reason's id, description and related codes as settable properties with no
 * behavior.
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
    
    public class Load_TowingReason_Result
    {

        public int Towing_Reason_Id { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Tow_Type_Id is nullable, so a reason can exist without a tow type; check HasValue before
        /// reading Value.
        /// </summary>
        public Nullable<int> Tow_Type_Id { get; set; }

        public string TowModuleCode { get; set; }

        public string CADReason { get; set; }

    }

}
