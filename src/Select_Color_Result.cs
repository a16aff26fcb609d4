/*
 * Pairs a color identifier with its description text.
 */
namespace DLMSWebAPI
{
    public partial class Select_Color_Result
    {
        public int Color_Id { get; set; }
        public string Description { get; set; }
    }
}
