/*
 * Holds one row as an id and a description; the constructor sets both, and read-write properties
 * expose them, with the id property named Row_Id as in FreeSpaceDetail.
 */
namespace DLMSWebAPI.Models
{
    public class Section_Row
    {
        private int _RowId;
        private string _RowDesc;

        public int Row_Id
        {
            get { return _RowId; }
            set { _RowId = value; }
        }
        public string Row_Desc
        {
            get { return _RowDesc; }
            set { _RowDesc = value; }
        }
        public Section_Row(int rowId, string rowDesc)
        {
            this.Row_Id = rowId;
            this.Row_Desc = rowDesc;
        }
    }
}
