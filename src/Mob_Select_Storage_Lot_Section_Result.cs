/*
 * Plain data row for one storage lot section: its id, name, storage id and a towing id that may be
 * null.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DLMSWebAPI
{
    public class Mob_Select_Storage_Lot_Section_Result
    {
        public int Section_Id { get; set; }

        public string Section_Name { get; set; }

        public Nullable<int> Towing_Id { get; set; }

        public int Storage_Id { get; set; }
    }
}
