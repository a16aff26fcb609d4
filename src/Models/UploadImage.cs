/*
 * Holds one image's id, a Towing_Id, its type text and its raw bytes.
 */
namespace DLMSWebAPI.Models
{
    public class UploadImage
    {
        public int Id { get; set; }
        public int Towing_Id { get; set; }
        public string Image_Type { get; set; }
        public byte[] Image_Content { get; set; }
        public UploadImage(int Id, int Towing_Id, string Image_Type, byte[] Image_Content)
        {
            // The parameters share the property names, so this. is required; without it each
            // parameter would be assigned to itself. The array reference is stored, not copied.
            this.Id = Id;
            this.Towing_Id = Towing_Id;
            this.Image_Type = Image_Type;
            this.Image_Content = Image_Content;
        }
    }
}
