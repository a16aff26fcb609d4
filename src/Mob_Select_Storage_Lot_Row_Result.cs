/*
 * Plain data row for one storage lot row: its id, name, section id and a towing id that may be
 * null.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DLMSWebAPI
{
    public class Mob_Select_Storage_Lot_Row_Result
    {
        public int Row_Id { get; set; }

        public string Row_Name { get; set; }

        public int Section_Id { get; set; }

        public Nullable<int> Towing_Id { get; set; }
    }
}
