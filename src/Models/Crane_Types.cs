/*
 * Pairs a crane type id with its description, both set by the constructor.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class Crane_Types
    {
        private int _ctId;
        private string _desc;
        
        public int CraneTypeId { get => _ctId; set => _ctId = value; }
        public string Description { get => _desc; set => _desc = value; }

        public Crane_Types(int ctId,string desc)
        {
            this.CraneTypeId = ctId;
            this.Description = desc;
        }
        /// <summary>
        /// The text form is the description alone, not the id.
        /// </summary>
        public override string ToString()
        {
            return this.Description;
        }
    }
}
