/*
 * Holds one space as an id and a description; the constructor sets both, and read-write properties
 * expose them, with the id property named Space_Id as in FreeSpaceDetail.
 */
namespace DLMSWebAPI.Models
{
    public class Row_Space
    {
        private int _SpaceId;
        private string _SpaceDesc;

        public int Space_Id
        {
            get { return _SpaceId; }
            set { _SpaceId = value; }
        }
        public string Space_Desc
        {
            get { return _SpaceDesc; }
            set { _SpaceDesc = value; }
        }
        public Row_Space(int spaceId, string spaceDesc)
        {
            this.Space_Id = spaceId;
            this.Space_Desc = spaceDesc;
        }
    }
}
