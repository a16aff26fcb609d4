/*
 * Gives the Web API a database context whose only work is calling two database functions by name,
 * SaveTow and UpdateTowingStatus. Each method turns its arguments into ObjectParameter objects,
 * one per argument, and hands them to the underlying ObjectContext, which runs the function and
 * returns an int. A null argument is never dropped: it becomes a parameter carrying only its type,
 * so the function still receives every parameter it expects.
 */
namespace DLMSWebAPI
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    /// <summary>
    /// The class is not partial, so these are all its members; it has no entity sets, and its
    /// methods are virtual so a subclass can override them.
    /// </summary>
    public class TOWSEntities : DbContext
    {
        /// <summary>
        /// The name= form makes Entity Framework look the connection string up in the application
        /// configuration and throw if no TOWSEntities entry exists, rather than treating the text
        /// as a database name.
        /// </summary>
        public TOWSEntities()
            : base("name=TOWSEntities")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it must build a model from classes itself;
        /// throwing here makes the context fail on first use unless its connection string supplies
        /// model metadata.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Returns the int that ExecuteFunction reports, not a record id; any value the function
        /// writes back arrives in towIdOut, which the caller creates and reads after the call.
        /// </summary>
        public virtual int SaveTow(string licensePlate, Nullable<int> referenceId, Nullable<int> systemId, string storageStatus, string licState, string vin, Nullable<int> year, string make, string otherMake, string model, string otherModel, string style, string otherStyle, string vehicleType, string otherVehicleType, string storageLot, string otherStorageLot, string towCompany, string recordType, string towedDate, string receivedDate, string releasedDate, Nullable<int> towingId, ObjectParameter towIdOut)
        {
            // Every argument follows this pattern: a value builds a parameter holding it, and null
            // builds one holding only the CLR type, sent as a database null. Only null takes that
            // branch; an empty string is sent as a string.
            var licensePlateParameter = licensePlate != null ?
                new ObjectParameter("LicensePlate", licensePlate) :
                new ObjectParameter("LicensePlate", typeof(string));
    
            var referenceIdParameter = referenceId.HasValue ?
                new ObjectParameter("ReferenceId", referenceId) :
                new ObjectParameter("ReferenceId", typeof(int));
    
            var systemIdParameter = systemId.HasValue ?
                new ObjectParameter("SystemId", systemId) :
                new ObjectParameter("SystemId", typeof(int));
    
            var storageStatusParameter = storageStatus != null ?
                new ObjectParameter("StorageStatus", storageStatus) :
                new ObjectParameter("StorageStatus", typeof(string));
    
            var licStateParameter = licState != null ?
                new ObjectParameter("LicState", licState) :
                new ObjectParameter("LicState", typeof(string));
    
            var vinParameter = vin != null ?
                new ObjectParameter("Vin", vin) :
                new ObjectParameter("Vin", typeof(string));
    
            // Example: year 2015 gives a Year parameter with value 2015, while year null gives an
            // int-typed Year parameter with no value, so the call still passes all 24 parameters.
            var yearParameter = year.HasValue ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(int));
    
            var makeParameter = make != null ?
                new ObjectParameter("Make", make) :
                new ObjectParameter("Make", typeof(string));
    
            var otherMakeParameter = otherMake != null ?
                new ObjectParameter("OtherMake", otherMake) :
                new ObjectParameter("OtherMake", typeof(string));
    
            var modelParameter = model != null ?
                new ObjectParameter("Model", model) :
                new ObjectParameter("Model", typeof(string));
    
            var otherModelParameter = otherModel != null ?
                new ObjectParameter("OtherModel", otherModel) :
                new ObjectParameter("OtherModel", typeof(string));
    
            var styleParameter = style != null ?
                new ObjectParameter("Style", style) :
                new ObjectParameter("Style", typeof(string));
    
            var otherStyleParameter = otherStyle != null ?
                new ObjectParameter("OtherStyle", otherStyle) :
                new ObjectParameter("OtherStyle", typeof(string));
    
            var vehicleTypeParameter = vehicleType != null ?
                new ObjectParameter("VehicleType", vehicleType) :
                new ObjectParameter("VehicleType", typeof(string));
    
            var otherVehicleTypeParameter = otherVehicleType != null ?
                new ObjectParameter("OtherVehicleType", otherVehicleType) :
                new ObjectParameter("OtherVehicleType", typeof(string));
    
            var storageLotParameter = storageLot != null ?
                new ObjectParameter("StorageLot", storageLot) :
                new ObjectParameter("StorageLot", typeof(string));
    
            var otherStorageLotParameter = otherStorageLot != null ?
                new ObjectParameter("OtherStorageLot", otherStorageLot) :
                new ObjectParameter("OtherStorageLot", typeof(string));
    
            var towCompanyParameter = towCompany != null ?
                new ObjectParameter("TowCompany", towCompany) :
                new ObjectParameter("TowCompany", typeof(string));
    
            var recordTypeParameter = recordType != null ?
                new ObjectParameter("RecordType", recordType) :
                new ObjectParameter("RecordType", typeof(string));
    
            // The three dates are passed on as the strings received, with no parsing or format
            // check here, so the database function decides how to read them.
            var towedDateParameter = towedDate != null ?
                new ObjectParameter("TowedDate", towedDate) :
                new ObjectParameter("TowedDate", typeof(string));
    
            var receivedDateParameter = receivedDate != null ?
                new ObjectParameter("ReceivedDate", receivedDate) :
                new ObjectParameter("ReceivedDate", typeof(string));
    
            var releasedDateParameter = releasedDate != null ?
                new ObjectParameter("ReleasedDate", releasedDate) :
                new ObjectParameter("ReleasedDate", typeof(string));
    
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            // towIdOut is passed last and untouched, so the caller's own object receives any
            // output value.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveTow", licensePlateParameter, referenceIdParameter, systemIdParameter, storageStatusParameter, licStateParameter, vinParameter, yearParameter, makeParameter, otherMakeParameter, modelParameter, otherModelParameter, styleParameter, otherStyleParameter, vehicleTypeParameter, otherVehicleTypeParameter, storageLotParameter, otherStorageLotParameter, towCompanyParameter, recordTypeParameter, towedDateParameter, receivedDateParameter, releasedDateParameter, towingIdParameter, towIdOut);
        }
    
        /// <summary>
        /// Same null-to-typed-parameter handling as SaveTow over four arguments, also returning the
        /// count from ExecuteFunction, but with no output parameter.
        /// </summary>
        public virtual int UpdateTowingStatus(Nullable<int> towingId, Nullable<int> status, Nullable<int> systemId, string date)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            var statusParameter = status.HasValue ?
                new ObjectParameter("Status", status) :
                new ObjectParameter("Status", typeof(int));
    
            var systemIdParameter = systemId.HasValue ?
                new ObjectParameter("SystemId", systemId) :
                new ObjectParameter("SystemId", typeof(int));
    
            var dateParameter = date != null ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateTowingStatus", towingIdParameter, statusParameter, systemIdParameter, dateParameter);
        }
    }
}
