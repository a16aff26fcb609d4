/*
 * Pairs a part id with its text description, with no behaviour.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DLMSWebAPI
{
    public class Mob_Select_Parts_Result
    {
        public int PartId { get; set; }

        public string Description { get; set; }
    }
}
