/*
 * Links a noted damage entry to a towing id, damage id and part id; only DamageNotedId cannot be
 * null.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DLMSWebAPI
{
    public class Mob_Select_Damages_Details_Result
    {
        public int DamageNotedId { get; set; }

        public Nullable<int> TowingId { get; set; }

        public Nullable<int> DamageId { get; set; }

        public Nullable<int> PartId { get; set; }
    }
}
