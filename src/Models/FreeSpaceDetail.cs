/*
 * Carries one free storage location as a space, its row and an optional section, each with an id
 * and a display name; all six values are set together by the constructor and can be read or
 * changed later through the properties.
 */
namespace DLMSWebAPI.Models
{
    public class FreeSpaceDetail
    {
        private int _SpaceId;
        private string _Space;
        private int _RowId;
        private string _RowName;
        private int? _SecId;
        private string _SecName;

        public int Space_Id
        {
            get { return _SpaceId; }
            set { _SpaceId = value; }
        }

        public string Space_Name
        {
            get { return _Space; }
            set { _Space = value; }
        }

        public int Row_Id
        {
            get { return _RowId; }
            set { _RowId = value; }
        }
        public string Row_Name
        {
            get { return _RowName; }
            set { _RowName = value; }
        }

        public int? SectionId
        {
            get { return _SecId; }
            set { _SecId = value; }
        }
        public string SectionName
        {
            get { return _SecName; }
            set { _SecName = value; }
        }

        /// <summary>
        /// SectionId is nullable, but this constructor takes a plain int, so an object built here
        /// always starts with a section id; only a later assignment to SectionId can make it null.
        /// </summary>
        public FreeSpaceDetail(int SpaceId,string Space,int RowId,string RowName,int SecId,string SecName)
        {
            this.Space_Id = SpaceId;
            this.Space_Name = Space;
            this.Row_Id = RowId;
            this.Row_Name = RowName;
            this.SectionId = SecId;
            this.SectionName = SecName;
        }

    }
}
