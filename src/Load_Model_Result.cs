/*
 * Holds one model record, tied to a make through Make_Id, as plain settable properties with no
 * logic or validation.
 */
namespace DLMSWebAPI
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    
    public class Load_Model_Result
    {

        public int Model_Id { get; set; }

        public int Make_Id { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public Nullable<int> Client_Model_Id { get; set; }

        public Nullable<int> Vendor_Model_Id { get; set; }

        /// <summary>
        /// Created and modified dates are kept as strings, so no date format is enforced here and
        /// callers do any parsing or comparison themselves.
        /// </summary>
        public string Created_Date { get; set; }

        public string Modified_Date { get; set; }

        public Nullable<int> Created_By { get; set; }

        public Nullable<int> Modified_By { get; set; }

    }

}
