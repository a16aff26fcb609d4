/*
 * Holds a vehicle make's id and description, both set through the constructor.
 */
namespace DLMSWebAPI.Models
{
    public class VehicleMake
    {
        public int Make_Id { get; set; }
        public string Description { get; set; }

        public VehicleMake(int makeId, string description)
        {
            Make_Id = makeId;
            Description = description;
        }

        /// <summary>
        /// Returns only Description, so the id never shows in the string form; a null Description
        /// yields null.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
    }
}
