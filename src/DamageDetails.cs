/*
 * Holds one damage record for a tow as four integer ids: the record itself, the towing, the damage
 * and the part. Each is a plain get/set property with no checks.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace DLMSWebAPI
{
    public class DamageDetails
    {
        private int _damageNotedId;

        public int DamageNotedId
        {
            get { return _damageNotedId; }
            set { _damageNotedId = value; }
        }
        private int _towingId;

        public int TowingId
        {
            get { return _towingId; }
            set { _towingId = value; }
        }
        private int _damageId;

        public int DamageId
        {
            get { return _damageId; }
            set { _damageId = value; }
        }
        private int _partId;

        public int PartId
        {
            get { return _partId; }
            set { _partId = value; }
        }
    }
}
