/*
 * Plain data holder pairing a storage status number with its text description.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DLMSWebAPI
{
    public class MOB_Select_Storage_Status_Result
    {
        public int Status_id { get; set; }

        public string Description { get; set; }
    }
}
