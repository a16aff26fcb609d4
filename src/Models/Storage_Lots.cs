/*
 * Holds a storage lot's id and location name, both set through the constructor.
 */
namespace DLMSWebAPI.Models
{
    public class Storage_Lots
    {
        public int Storage_Id { get; set; }
        public string Location_Name { get; set; }

        public Storage_Lots(int storageId, string locName)
        {
            Storage_Id = storageId;
            Location_Name = locName;
        }

        /// <summary>
        /// Returns only Location_Name, so the id never shows in the string form; a null name yields
        /// null.
        /// </summary>
        public override string ToString()
        {
            return Location_Name;
        }
    }
}
