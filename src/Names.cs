/*
 * Holds a name with an integer Id, a two-line address and an optional notification date, all
 * filled by one constructor.
 */
using System;
using System.Web;
using System.Data.SqlClient;

using DLMSWebAPI.Models;

namespace DLMSWebAPI
{
    public class Names
    {

        public string Name { get; set; }
        public int Id { get; set; }
        public string Address1 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zipcode { get; set; }
        /// <summary>
        /// This date is nullable, so a record with no notification date holds null here instead of
        /// a default date.
        /// </summary>
        public DateTime? Notification_Date { get; set; }
        public string Address2 { get; set; }

        /// <summary>
        /// Address2 is the last argument, after notification_Date, rather than next to address1.
        /// </summary>
        public Names(string name, int id, string address1, string city, string state, string zipcode, DateTime? notification_Date, string address2)
        {
            Name = name;
            Id = id;
            Address1 = address1;
            City = city;
            State = state;
            Zipcode = zipcode;
            Notification_Date = notification_Date;
            Address2 = address2;
        }
              
    }

}
