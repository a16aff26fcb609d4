/*
 * Plain data pair of a 64-bit image number and its type text.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DLMSWebAPI
{
    public class Mob_Get_All_Images_Result
    {
        public long Image_Id { get; set; }

        public string Image_type { get; set; }
    }
}
