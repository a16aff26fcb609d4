/*
 * Pairs a numeric make identifier with its description text in a plain settable object that
 * carries no behavior.
 */
namespace DLMSWebAPI
{
    using System.ComponentModel.DataAnnotations;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    
    public class Make
    {

        public int Make_Id { get; set; }

        public string Description { get; set; }

    }

}
