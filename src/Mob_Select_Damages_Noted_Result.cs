/*
 * Pairs a damage id with its text description, with no behaviour.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DLMSWebAPI
{
    public class Mob_Select_Damages_Noted_Result
    {
        public int DamageId { get; set; }

        public string Description { get; set; }
    }
}
