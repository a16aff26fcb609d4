/*
 * Holds a vehicle color's id and description, both set through the constructor.
 */
namespace DLMSWebAPI.Models
{
    public class VehicleColor
    {
        public int Color_Id { get; set; }
        public string Description { get; set; }

        public VehicleColor(int colorId,string description)
        {
            Color_Id = colorId;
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
