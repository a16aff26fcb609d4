/*
 * Pairs a towing id with a space id; unset values read 0.
 */
namespace DLMSWebAPI
{
    public class TowLocation
    {
        int towing_Id;
        int space_Id;
        public int Towing_Id { get => towing_Id; set => towing_Id = value; }
        public int Space_Id { get => space_Id; set => space_Id = value; }
    }
}
