/*
 * Pairs a towed-to id with its description; with no ToString override, converting it to text
 * yields the type name, not the description.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class GetTowedTo
    {
        private int _towedtoid;
        private string _Description;
        public int TowedToId { get => _towedtoid; set => _towedtoid = value; }
        public string Description { get => _Description; set => _Description = value; }
        public GetTowedTo(int towedtoid,string description)
        {
            this.TowedToId = towedtoid;
            this.Description = description;
        }
    }
}
