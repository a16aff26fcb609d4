/*
 * Plain data record carrying one CAD response entry for a towing record: event and status codes,
 * the raw response message, owner and lien-holder contact fields, stolen and insurance values as
 * text, and created and modified audit columns. It has no behaviour, and each property is an
 * independent auto-property.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DLMSWebAPI
{
    public class Mob_CAD_Get_CADResponse_Result
    {
        public Nullable<int> TowingId { get; set; }

        public string EventTypeCode { get; set; }

        public string CADResponseMessage { get; set; }

        public Nullable<System.DateTime> CreatedDate { get; set; }

        public Nullable<bool> UpdateStstus { get; set; }

        public string TCN { get; set; }

        public string StatusCode { get; set; }

        public string OwnerName { get; set; }

        public string OwnerAddress { get; set; }

        public string OwnerCity { get; set; }

        public string OwnerState { get; set; }

        public string OwnerZip { get; set; }

        public string LienName { get; set; }

        public string LienAddress { get; set; }

        public string LienCity { get; set; }

        public string LienState { get; set; }

        public string LienZip { get; set; }

        public string Stolen { get; set; }

        public string Insurance { get; set; }

        public string ReferenceId { get; set; }

        /// <summary>
        /// CADLogId is the only non-nullable number here, so it reads as 0 when never set.
        /// </summary>
        public int CADLogId { get; set; }

        public Nullable<int> CreatedBy { get; set; }

        public Nullable<int> ModifiedBy { get; set; }

        public Nullable<System.DateTime> ModifiedDate { get; set; }
    }
}
