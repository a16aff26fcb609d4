/*
 * Holds one storage section as an id and a description; the constructor sets both, the properties
 * allow later changes, and with no parameterless constructor every instance starts with both
 * values given.
 */
namespace DLMSWebAPI.Models
{
    public class Storage_Section
    {
        private int _SectionId;
        private string _SectionDesc;

        public int Section_Id
        {
            get { return _SectionId; }
            set { _SectionId = value; }
        }
        public string Section_Desc
        {
            get { return _SectionDesc; }
            set { _SectionDesc = value; }
        }
        public Storage_Section(int sectionId, string sectionDesc)
        {
            this.Section_Id = sectionId;
            this.Section_Desc = sectionDesc;
        }
    }
}
