/*
 * Holds one charge type as an integer id, a text description and a tow fee. The single constructor
 * sets all three values, and because the tow fee is kept as a string, callers have to parse it
 * before doing any arithmetic.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class ChargesType
    {

        public int Id
        {
            get { return _typeId; }
            set { _typeId = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string TowFee
        {
            get { return _towFee; }
            set { _towFee = value; }
        }

        public ChargesType(
        int typeid,
        string description,
        string towFee

        )
        {

            Id = typeid;
            Description = description;
            TowFee = towFee;

        }
        private int _typeId;
        private string _description;
        private string _towFee;


    }
}
