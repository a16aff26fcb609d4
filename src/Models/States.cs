/*
 * Pairs a state id with its name, both set by the constructor.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class States
    {
        private int _StateId;
        private string _StateName;

        public int StateId { get => _StateId; set => _StateId = value; }
        public string StateName { get => _StateName; set => _StateName = value; }

        public States(int sid, string sname)
        {
            this.StateId = sid;
            this.StateName = sname;
        }
        /// <summary>
        /// Converts to the state name, so a list of states displays names.
        /// </summary>
        public override string ToString()
        {
            return this.StateName;
        }
    }
   
}
