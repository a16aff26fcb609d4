/*
 * Plain data row for one storage lot space: its id, name, row id and a towing id that may be null.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DLMSWebAPI
{
    public class Mob_Select_Storage_Lot_Space_Result
    {
        public int Space_Id { get; set; }
        
        public string Space_Name { get; set; }
        
        public int Row_Id { get; set; }
        
        public Nullable<int> Towing_Id { get; set; }
    }
}
