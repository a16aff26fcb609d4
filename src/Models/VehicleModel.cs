/*
 * Holds a vehicle model's id and description, both set through the constructor.
 */
namespace DLMSWebAPI.Models
{
    public class VehicleModel
    {
        public int Model_Id { get; set; }
        public string Description { get; set; }
        public VehicleModel(int modelId, string description)
        {
            Model_Id = modelId;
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
