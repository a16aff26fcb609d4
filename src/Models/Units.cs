/*
 * Holds a unit's id, its name and a separate CADUnit name, all set by the constructor.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class Units
    {
        private int _unitId;
        private string _unitname;
        private string _cadunitname;

        public int UnitId { get => _unitId; set => _unitId = value; }
        public string UnitName { get => _unitname; set => _unitname = value; }
        public string CADUnit { get => _cadunitname; set => _cadunitname = value; }

        public Units(int uid,string uname, string cadunitname)
        {
            this.UnitId = uid;
            this.UnitName = uname;
            this.CADUnit = cadunitname;
        }
        /// <summary>
        /// Converts to UnitName rather than CADUnit, so a list of units shows UnitName.
        /// </summary>
        public override string ToString()
        {
            return this.UnitName;
        }
    }
}
