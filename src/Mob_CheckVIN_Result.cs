/*
 * Plain data record for a VIN check result, carrying make, model, year, a message, TCN, VIN and
 * plate number.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DLMSWebAPI
{
    public class Mob_CheckVIN_Result
    {
        public Nullable<int> Make_Id { get; set; }

        public int Model_Id { get; set; }

        public string Year { get; set; }

        public string Message { get; set; }

        public string TCN { get; set; }

        public string VIN { get; set; }

        public string LicPlateNum { get; set; }
    }
}
