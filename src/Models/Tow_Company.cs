/*
 * Describes a tow company by id, name, address, city, state and telephone. It has no constructor,
 * so values come through setters, and State is free text rather than a States object.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class Tow_Company
    {
        private int _id;
        private string _name;
        private string _address;
        private string _city;
        private string _state;
        private string _tele;
        public int Id { get => _id; set => _id = value; }
        public string Name { get => _name; set => _name = value; }
        public string Address { get => _address; set => _address = value; }
        public string City { get => _city; set => _city = value; }
        public string State { get => _state; set => _state = value; }
        public string Telephone { get => _tele; set => _tele = value; }

        /// <summary>
        /// Shows the company by its name.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
