/*
 * Pairs a row identifier with its name, with no validation.
 */
namespace DLMSWebAPI
{
    public partial class SectionRow
    {
        public int Row_Id { get; set; }
        public string Row_Name { get; set; }
    }
}
