/*
 * Plain data row of a name with an id and postal address fields, plus a notification date that can
 * be null.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DLMSWebAPI
{
    public class Mob_Select_Name_Result
    {
        public string Name { get; set; }

        public int Id { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zipcode { get; set; }

        public Nullable<System.DateTime> Notification_Date { get; set; }
    }
}
