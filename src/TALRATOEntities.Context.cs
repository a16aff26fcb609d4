/*
 * Exposes the TALRATO database through an Entity Framework 6 DbContext, with entity sets for LINQ
 * queries and change tracking and one method per stored-procedure function import. Every procedure
 * method follows the same path. Each CLR argument becomes a named ObjectParameter, and a null
 * argument becomes a typed parameter with no value, which the store reads as NULL. The parameters
 * go to the underlying ObjectContext's ExecuteFunction, which runs the procedure at once and
 * returns either a single-pass ObjectResult of rows or an int count. DbSets and entity-typed
 * procedure results share one ObjectContext and one change tracker, and output values return
 * through ObjectParameter objects the caller builds.
 */
namespace DLMSWebAPI
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class TALRATOEntities : DbContext
    {
        /// <summary>
        /// The "name=" form requires a connectionStrings entry called TALRATOEntities in the config
        /// file. If that entry is missing, an exception is thrown rather than a database being
        /// created by convention.
        /// </summary>
        public TALRATOEntities()
            : base("name=TALRATOEntities")
        {
        }
    
        /// <summary>
        /// EF calls OnModelCreating only when it must build the model from classes by convention.
        /// Throwing UnintentionalCodeFirstException turns that path into an immediate failure, so
        /// the model has to come from the mapping metadata named in the TALRATOEntities connection
        /// string. With such an EntityClient connection string this override is never reached. A
        /// plain provider connection string makes the first use of the context throw, instead of
        /// mapping the classes to guessed tables.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// DbContext assigns a DbSet instance to each public DbSet property like this one when the
        /// context is constructed, so the setters need not be called. SearchTows is also the row
        /// type of FI_IncomingTows and FI_SearchTow. Because all of them share this context's
        /// tracker, a procedure row and a LINQ row with the same key resolve to one object instance
        /// for the life of the context.
        /// </summary>
        public DbSet<SearchTows> SearchTows { get; set; }
        /// <summary>
        /// TowDetail rows also come from FI_VehicleDetail. Under the default AppendOnly merge
        /// option, a TowDetail that is already tracked keeps its in-memory values when the
        /// procedure returns the same key again. A second call inside one context therefore does
        /// not show store changes made in between, but the MergeOption overload with
        /// OverwriteChanges does.
        /// </summary>
        public DbSet<TowDetail> TowDetails { get; set; }
        /// <summary>
        /// Make is both this property's name and its entity type. FI_Make returns the same type,
        /// and FI_Model returns Model rows for a make id. Makes and models fetched by procedure
        /// therefore join the same identity maps as LINQ queries over these sets.
        /// </summary>
        public DbSet<Make> Make { get; set; }
        /// <summary>
        /// Color rows also come from FI_Color, which takes no filter. FI_SaveDispatch sends a
        /// colour as an int id. SaveVehicleInfoDispatch, SaveDispatchTow and WTSaveTowingDetails
        /// instead pass colour text, not an id of this set.
        /// </summary>
        public DbSet<Color> Color { get; set; }
        /// <summary>
        /// StorageLot, StorageSection, SectionRow and RowSpace are the entity types returned by
        /// FI_StorageLots, FI_LotSection, FI_LotRow and FI_LotSpace. Each of the last three takes,
        /// by parameter name, ids from the levels above it, so rows fetched level by level stay
        /// tracked in this context alongside LINQ results over these sets.
        /// </summary>
        public DbSet<StorageLot> StorageLots { get; set; }
        public DbSet<StorageSection> StorageSections { get; set; }
        public DbSet<SectionRow> SectionRows { get; set; }
        public DbSet<RowSpace> RowSpaces { get; set; }
        /// <summary>
        /// Users1 holds entities of type Users, while the property named Users further down holds
        /// entities of the separate type User. Code has to choose the set by its element type, not
        /// by the property name. FI_ValidateUsers returns the Users type, which is this set's type.
        /// </summary>
        public DbSet<Users> Users1 { get; set; }
        /// <summary>
        /// No method on this context returns ReleaseTows, TowLocation, CHECKVIN, User, Wrecker or
        /// TowModuleDataLog rows. Those entity types are reached only through their sets.
        /// </summary>
        public DbSet<ReleaseTows> ReleaseTows { get; set; }
        /// <summary>
        /// CurrentStorageLocation rows come from both FI_CurrentTowLoc and FI_SaveSpace. Suppose
        /// FI_CurrentTowLoc first returns a row that FI_SaveSpace later returns again with the same
        /// key. Under AppendOnly the second call hands back the already-tracked instance with its
        /// earlier values, not the values written by the save.
        /// </summary>
        public DbSet<CurrentStorageLocation> CurrentStorageLocations { get; set; }
        public DbSet<TowLocation> TowLocations { get; set; }
        /// <summary>
        /// AuctionDates rows come from FI_AuctionDates, and AuctionSchedule rows come from
        /// FI_Auction_Schedule. The auction write methods further down (FI_SaveAuctionSchedule,
        /// SaveAuctionAdvDate, Move_Vehicle, Revert_Auction and SPCloseAuctionNew) return only
        /// counts or output values. They therefore never update AuctionSchedule instances that are
        /// already tracked.
        /// </summary>
        public DbSet<AuctionDates> AuctionDates { get; set; }
        public DbSet<AuctionSchedule> AuctionSchedules { get; set; }
        /// <summary>
        /// DamageTypes, Parts and DamageDetails come from FI_DamageTypes, FI_Parts and
        /// FI_DamageDetails. FI_SaveDamages writes by ids and returns only a count.
        /// FI_DamageDetails has no MergeOption overload and AppendOnly keeps tracked instances as
        /// they are, so refreshing tracked DamageDetails after a save needs a new context or an
        /// explicit reload.
        /// </summary>
        public DbSet<DamageTypes> DamageTypes { get; set; }
        public DbSet<Parts> Parts { get; set; }
        public DbSet<DamageDetails> DamageDetails { get; set; }
        public DbSet<Model> Models { get; set; }
        /// <summary>
        /// TowingReasons rows come from FI_TowingReasons. FI_SaveDispatch takes a reason as an int
        /// id, whereas SaveDispatchTow and WTSaveTowingDetails take a reason name as a string.
        /// </summary>
        public DbSet<TowingReasons> TowingReasons { get; set; }
        /// <summary>
        /// SpecialEvent rows come from FI_SpecialEvent. FI_SaveDispatch sends both special_Event_Id
        /// as an int and other_Event as separate free text.
        /// </summary>
        public DbSet<SpecialEvent> SpecialEvents { get; set; }
        public DbSet<CHECKVIN> CHECKVINs { get; set; }
        /// <summary>
        /// TowUnits, CraneTypes, TowStates and CraneOperater are the row types of FI_Units,
        /// FI_CraneTypes, FI_States and FI_CraneOperaters. The dispatch save methods refer to them
        /// by int ids (unit_Id, crane_Type_Id, state_Id, crane_Operater_Id).
        /// </summary>
        public DbSet<TowUnits> TowUnits { get; set; }
        public DbSet<CraneTypes> CraneTypes { get; set; }
        public DbSet<TowStates> TowStates { get; set; }
        public DbSet<CraneOperater> CraneOperaters { get; set; }
        /// <summary>
        /// Photo_Gallery rows come from FI_PhotoGallery. New images go through
        /// Mob_SP_Save_PhotoGallery, which returns only a count and an output id, so it does not
        /// add entities to this set's tracker.
        /// </summary>
        public DbSet<Photo_Gallery> Photo_Gallery { get; set; }
        /// <summary>
        /// This Users property yields User entities, the singular type. Callers that want rows
        /// shaped like the FI_ValidateUsers result must read Users1 instead.
        /// </summary>
        public DbSet<User> Users { get; set; }
        /// <summary>
        /// The wrecker procedures (FI_Load_Wrecker, Load_Wrecker and FI_Wreckers) return
        /// Load_Wrecker_Result rather than Wrecker, and FI_Save_Wrecker returns only a count and an
        /// id. Wrecker entities are therefore tracked only when read through this set.
        /// </summary>
        public DbSet<Wrecker> Wreckers { get; set; }
        /// <summary>
        /// SaveTowModuleDataLog takes loose strings and returns only a count. It does not add to
        /// this set, so new log rows appear here only when queried again.
        /// </summary>
        public DbSet<TowModuleDataLog> TowModuleDataLogs { get; set; }
        /// <summary>
        /// ChargeTypes rows come from Select_Charge_Details. Select_Payment_Charge_Types returns a
        /// different row type that has no set here.
        /// </summary>
        public DbSet<ChargeTypes> ChargeTypes { get; set; }
        /// <summary>
        /// WreckerRotations rows come from GetWreckerRotation1, so rotations read by procedure and
        /// by LINQ share one identity map.
        /// </summary>
        public DbSet<WreckerRotations> WreckerRotations { get; set; }
    
        /// <summary>
        /// Takes no arguments, so the procedure name is the whole call. The procedure runs inside
        /// ExecuteFunction, not later on enumeration. The returned ObjectResult can be enumerated
        /// once only, and a second pass throws, so callers that need two passes should copy it with
        /// ToList. Rows are SearchTows entities attached under the default AppendOnly merge option.
        /// </summary>
        public virtual ObjectResult<SearchTows> FI_IncomingTows()
        {
            // The cast to IObjectContextAdapter exposes the ObjectContext behind this DbContext.
            // ExecuteFunction exists only there, and using it means results share the same tracker
            // as the DbSets.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SearchTows>("FI_IncomingTows");
        }
    
        /// <summary>
        /// Lets the caller choose how returned SearchTows meet instances that are already tracked.
        /// AppendOnly (the other overload's default) keeps tracked instances unchanged and attaches
        /// only new ones. OverwriteChanges replaces tracked values with store values,
        /// PreserveChanges keeps local edits and refreshes the rest, and NoTracking returns
        /// detached objects that SaveChanges ignores. Example: for a tracked row edited to 2 in
        /// memory whose store value is 5, a property reads 2 under AppendOnly and 5 under
        /// OverwriteChanges.
        /// </summary>
        public virtual ObjectResult<SearchTows> FI_IncomingTows(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SearchTows>("FI_IncomingTows", mergeOption);
        }
    
        /// <summary>
        /// Takes eleven filter values, each of which may be null. Dates and most ids arrive as
        /// strings and are passed through untouched. Example: FI_SearchTow("ABC1", null, null,
        /// null, null, null, null, null, null, null, null) sends TAG as ABC1 and every other
        /// parameter as NULL. How a NULL criterion narrows or widens the search is decided inside
        /// the procedure, not here.
        /// </summary>
        public virtual ObjectResult<SearchTows> FI_SearchTow(string tAG, string vIN, string tCN, string towStartDate, string towEndDate, string locationId, string locType, Nullable<int> storage_Status_Id, string event_Id, string crash_Id, string case_Id)
        {
            // A non-null string becomes a parameter that carries that value. Null becomes a
            // parameter declared as string with no value, which reaches the procedure as SQL NULL
            // while still giving EF the parameter's type. An empty string is not null, so "" is
            // sent as an empty string rather than NULL, and the procedure sees the two
            // differently.
            var tAGParameter = tAG != null ?
                new ObjectParameter("TAG", tAG) :
                new ObjectParameter("TAG", typeof(string));
    
            var vINParameter = vIN != null ?
                new ObjectParameter("VIN", vIN) :
                new ObjectParameter("VIN", typeof(string));
    
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));
    
            // The start and end dates are strings, not DateTime. No parsing or range check happens
            // here, so an unparseable or reversed range surfaces only in what the procedure does
            // with the text.
            var towStartDateParameter = towStartDate != null ?
                new ObjectParameter("TowStartDate", towStartDate) :
                new ObjectParameter("TowStartDate", typeof(string));
    
            var towEndDateParameter = towEndDate != null ?
                new ObjectParameter("TowEndDate", towEndDate) :
                new ObjectParameter("TowEndDate", typeof(string));
    
            // locationId and locType are strings even though other lookups on this context take
            // int ids. Whatever text the caller supplies is sent as is.
            var locationIdParameter = locationId != null ?
                new ObjectParameter("LocationId", locationId) :
                new ObjectParameter("LocationId", typeof(string));
    
            var locTypeParameter = locType != null ?
                new ObjectParameter("LocType", locType) :
                new ObjectParameter("LocType", typeof(string));
    
            // For a Nullable<int> the test is HasValue rather than a null check. With a value such
            // as 3, boxing produces an Int32 parameter holding 3. Without a value, the parameter
            // is declared as int and sent as NULL.
            var storage_Status_IdParameter = storage_Status_Id.HasValue ?
                new ObjectParameter("Storage_Status_Id", storage_Status_Id) :
                new ObjectParameter("Storage_Status_Id", typeof(int));
    
            // event_Id, crash_Id and case_Id are free-text strings. FI_SaveDispatch sends values
            // with the same names, so a search can supply text that was saved there.
            var event_IdParameter = event_Id != null ?
                new ObjectParameter("Event_Id", event_Id) :
                new ObjectParameter("Event_Id", typeof(string));
    
            var crash_IdParameter = crash_Id != null ?
                new ObjectParameter("Crash_Id", crash_Id) :
                new ObjectParameter("Crash_Id", typeof(string));
    
            var case_IdParameter = case_Id != null ?
                new ObjectParameter("Case_Id", case_Id) :
                new ObjectParameter("Case_Id", typeof(string));
    
            // The first argument names the function import. The ObjectParameter names (TAG, VIN
            // and so on) are what connect each value to the import's parameters. Renaming one here
            // without changing the mapping breaks the call at run time, not at compile time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SearchTows>("FI_SearchTow", tAGParameter, vINParameter, tCNParameter, towStartDateParameter, towEndDateParameter, locationIdParameter, locTypeParameter, storage_Status_IdParameter, event_IdParameter, crash_IdParameter, case_IdParameter);
        }
    
        /// <summary>
        /// Builds the same eleven parameters as the overload above and adds a merge option. Passing
        /// NoTracking suits read-only result lists, because it keeps potentially many SearchTows
        /// rows out of the change tracker for the life of the context.
        /// </summary>
        public virtual ObjectResult<SearchTows> FI_SearchTow(string tAG, string vIN, string tCN, string towStartDate, string towEndDate, string locationId, string locType, Nullable<int> storage_Status_Id, string event_Id, string crash_Id, string case_Id, MergeOption mergeOption)
        {
            var tAGParameter = tAG != null ?
                new ObjectParameter("TAG", tAG) :
                new ObjectParameter("TAG", typeof(string));
    
            var vINParameter = vIN != null ?
                new ObjectParameter("VIN", vIN) :
                new ObjectParameter("VIN", typeof(string));
    
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));
    
            var towStartDateParameter = towStartDate != null ?
                new ObjectParameter("TowStartDate", towStartDate) :
                new ObjectParameter("TowStartDate", typeof(string));
    
            var towEndDateParameter = towEndDate != null ?
                new ObjectParameter("TowEndDate", towEndDate) :
                new ObjectParameter("TowEndDate", typeof(string));
    
            var locationIdParameter = locationId != null ?
                new ObjectParameter("LocationId", locationId) :
                new ObjectParameter("LocationId", typeof(string));
    
            var locTypeParameter = locType != null ?
                new ObjectParameter("LocType", locType) :
                new ObjectParameter("LocType", typeof(string));
    
            var storage_Status_IdParameter = storage_Status_Id.HasValue ?
                new ObjectParameter("Storage_Status_Id", storage_Status_Id) :
                new ObjectParameter("Storage_Status_Id", typeof(int));
    
            var event_IdParameter = event_Id != null ?
                new ObjectParameter("Event_Id", event_Id) :
                new ObjectParameter("Event_Id", typeof(string));
    
            var crash_IdParameter = crash_Id != null ?
                new ObjectParameter("Crash_Id", crash_Id) :
                new ObjectParameter("Crash_Id", typeof(string));
    
            var case_IdParameter = case_Id != null ?
                new ObjectParameter("Case_Id", case_Id) :
                new ObjectParameter("Case_Id", typeof(string));
    
            // In this ExecuteFunction overload the merge option comes before the parameter array.
            // Its position differs from the first overload's call, but the parameter list and its
            // names are identical.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SearchTows>("FI_SearchTow", mergeOption, tAGParameter, vINParameter, tCNParameter, towStartDateParameter, towEndDateParameter, locationIdParameter, locTypeParameter, storage_Status_IdParameter, event_IdParameter, crash_IdParameter, case_IdParameter);
        }
    
        /// <summary>
        /// Takes a single optional tow id. Null is sent as NULL rather than rejected, so what comes
        /// back for a missing id depends on the procedure. Rows are TowDetail entities tracked
        /// under AppendOnly.
        /// </summary>
        public virtual ObjectResult<TowDetail> FI_VehicleDetail(Nullable<int> towing_Id)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowDetail>("FI_VehicleDetail", towing_IdParameter);
        }
    
        /// <summary>
        /// Same single-id call with a caller-chosen merge option. OverwriteChanges is the way to
        /// see fresh store values for a TowDetail that this context already tracks.
        /// </summary>
        public virtual ObjectResult<TowDetail> FI_VehicleDetail(Nullable<int> towing_Id, MergeOption mergeOption)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowDetail>("FI_VehicleDetail", mergeOption, towing_IdParameter);
        }
    
        /// <summary>
        /// Sends three optional ints, storage_Id, section_Id and select_all, each of which goes as
        /// NULL when absent. Returns SectionRow entities. Each argument is forwarded independently,
        /// so no combination is rejected here.
        /// </summary>
        public virtual ObjectResult<SectionRow> FI_LotRow(Nullable<int> storage_Id, Nullable<int> section_Id, Nullable<int> select_all)
        {
            var storage_IdParameter = storage_Id.HasValue ?
                new ObjectParameter("Storage_Id", storage_Id) :
                new ObjectParameter("Storage_Id", typeof(int));
    
            var section_IdParameter = section_Id.HasValue ?
                new ObjectParameter("Section_Id", section_Id) :
                new ObjectParameter("Section_Id", typeof(int));
    
            // select_all is an int, not a bool. Whatever values the procedure distinguishes pass
            // through unchanged, and null reaches it as NULL.
            var select_allParameter = select_all.HasValue ?
                new ObjectParameter("Select_all", select_all) :
                new ObjectParameter("Select_all", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SectionRow>("FI_LotRow", storage_IdParameter, section_IdParameter, select_allParameter);
        }
    
        /// <summary>
        /// Same three parameters as the overload above plus a merge option. The merge option only
        /// affects how SectionRow instances merge with rows this context already tracks.
        /// </summary>
        public virtual ObjectResult<SectionRow> FI_LotRow(Nullable<int> storage_Id, Nullable<int> section_Id, Nullable<int> select_all, MergeOption mergeOption)
        {
            var storage_IdParameter = storage_Id.HasValue ?
                new ObjectParameter("Storage_Id", storage_Id) :
                new ObjectParameter("Storage_Id", typeof(int));
    
            var section_IdParameter = section_Id.HasValue ?
                new ObjectParameter("Section_Id", section_Id) :
                new ObjectParameter("Section_Id", typeof(int));
    
            var select_allParameter = select_all.HasValue ?
                new ObjectParameter("Select_all", select_all) :
                new ObjectParameter("Select_all", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SectionRow>("FI_LotRow", mergeOption, storage_IdParameter, section_IdParameter, select_allParameter);
        }
    
        /// <summary>
        /// This method uses the parameter spellings Storage_lot, Towing_id and Select_all, which
        /// differ in case from the Storage_Id and Towing_Id used elsewhere. Each method's names
        /// bind to its own import's parameters, so they should be left exactly as written. Returns
        /// StorageSection entities.
        /// </summary>
        public virtual ObjectResult<StorageSection> FI_LotSection(Nullable<int> storage_lot, Nullable<int> towing_id, Nullable<int> select_all)
        {
            var storage_lotParameter = storage_lot.HasValue ?
                new ObjectParameter("Storage_lot", storage_lot) :
                new ObjectParameter("Storage_lot", typeof(int));
    
            // The section list also takes a tow id, so a caller can pass both a lot and a tow.
            // Either may be null and is then sent as NULL.
            var towing_idParameter = towing_id.HasValue ?
                new ObjectParameter("Towing_id", towing_id) :
                new ObjectParameter("Towing_id", typeof(int));
    
            var select_allParameter = select_all.HasValue ?
                new ObjectParameter("Select_all", select_all) :
                new ObjectParameter("Select_all", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<StorageSection>("FI_LotSection", storage_lotParameter, towing_idParameter, select_allParameter);
        }
    
        /// <summary>
        /// Same StorageSection query with a merge option, and the same spellings as the overload
        /// above.
        /// </summary>
        public virtual ObjectResult<StorageSection> FI_LotSection(Nullable<int> storage_lot, Nullable<int> towing_id, Nullable<int> select_all, MergeOption mergeOption)
        {
            var storage_lotParameter = storage_lot.HasValue ?
                new ObjectParameter("Storage_lot", storage_lot) :
                new ObjectParameter("Storage_lot", typeof(int));
    
            var towing_idParameter = towing_id.HasValue ?
                new ObjectParameter("Towing_id", towing_id) :
                new ObjectParameter("Towing_id", typeof(int));
    
            var select_allParameter = select_all.HasValue ?
                new ObjectParameter("Select_all", select_all) :
                new ObjectParameter("Select_all", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<StorageSection>("FI_LotSection", mergeOption, storage_lotParameter, towing_idParameter, select_allParameter);
        }
    
        /// <summary>
        /// Takes storage_Id, row_Id and select_all as optional ints and returns RowSpace entities.
        /// The space ids read here are what FI_SaveSpace accepts as space_Id.
        /// </summary>
        public virtual ObjectResult<RowSpace> FI_LotSpace(Nullable<int> storage_Id, Nullable<int> row_Id, Nullable<int> select_all)
        {
            var storage_IdParameter = storage_Id.HasValue ?
                new ObjectParameter("Storage_Id", storage_Id) :
                new ObjectParameter("Storage_Id", typeof(int));
    
            var row_IdParameter = row_Id.HasValue ?
                new ObjectParameter("Row_Id", row_Id) :
                new ObjectParameter("Row_Id", typeof(int));
    
            var select_allParameter = select_all.HasValue ?
                new ObjectParameter("Select_all", select_all) :
                new ObjectParameter("Select_all", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<RowSpace>("FI_LotSpace", storage_IdParameter, row_IdParameter, select_allParameter);
        }
    
        /// <summary>
        /// Same RowSpace query with a caller-chosen merge option.
        /// </summary>
        public virtual ObjectResult<RowSpace> FI_LotSpace(Nullable<int> storage_Id, Nullable<int> row_Id, Nullable<int> select_all, MergeOption mergeOption)
        {
            var storage_IdParameter = storage_Id.HasValue ?
                new ObjectParameter("Storage_Id", storage_Id) :
                new ObjectParameter("Storage_Id", typeof(int));
    
            var row_IdParameter = row_Id.HasValue ?
                new ObjectParameter("Row_Id", row_Id) :
                new ObjectParameter("Row_Id", typeof(int));
    
            var select_allParameter = select_all.HasValue ?
                new ObjectParameter("Select_all", select_all) :
                new ObjectParameter("Select_all", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<RowSpace>("FI_LotSpace", mergeOption, storage_IdParameter, row_IdParameter, select_allParameter);
        }
    
        /// <summary>
        /// Parameterless read of StorageLot entities. The result holds the connection's data reader
        /// open until it is fully enumerated or disposed, so it should be consumed or disposed
        /// before another command runs on the same connection.
        /// </summary>
        public virtual ObjectResult<StorageLot> FI_StorageLots()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<StorageLot>("FI_StorageLots");
        }
    
        /// <summary>
        /// Same StorageLot read with a merge option, for example NoTracking when the lots only fill
        /// a list.
        /// </summary>
        public virtual ObjectResult<StorageLot> FI_StorageLots(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<StorageLot>("FI_StorageLots", mergeOption);
        }
    
        /// <summary>
        /// Forwards user, password and pin_Id exactly as given. Any matching against stored
        /// credentials happens inside the procedure, and this method reports nothing itself, so
        /// callers act on whether Users rows come back. The rows are tracked under AppendOnly,
        /// because no MergeOption overload exists.
        /// </summary>
        public virtual ObjectResult<Users> FI_ValidateUsers(string user, string password, Nullable<int> pin_Id)
        {
            var userParameter = user != null ?
                new ObjectParameter("User", user) :
                new ObjectParameter("User", typeof(string));
    
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            // pin_Id is an optional int. Null is sent as NULL, which is distinct from sending 0.
            var pin_IdParameter = pin_Id.HasValue ?
                new ObjectParameter("Pin_Id", pin_Id) :
                new ObjectParameter("Pin_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Users>("FI_ValidateUsers", userParameter, passwordParameter, pin_IdParameter);
        }
    
        /// <summary>
        /// Reads templates by code, and a null code is sent as NULL. GetMailTemplates_Result has no
        /// entity set on this context, and there is no overload to choose a merge option.
        /// </summary>
        public virtual ObjectResult<GetMailTemplates_Result> GetMailTemplates(string code)
        {
            var codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMailTemplates_Result>("GetMailTemplates", codeParameter);
        }
    
        /// <summary>
        /// Sends only a user name, so no credential is checked by this call itself. The single row
        /// type is Mob_ValidateUser_Result.
        /// </summary>
        public virtual ObjectResult<Mob_ValidateUser_Result> Mob_ValidateUser(string userName)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_ValidateUser_Result>("Mob_ValidateUser", userNameParameter);
        }
    
        /// <summary>
        /// Returns int rather than rows. ExecuteFunction without a type argument runs the procedure
        /// as a non-query and returns the count the data provider reports. That count reflects the
        /// procedure's own statements and settings, so it is not a reliable success flag on its
        /// own.
        /// </summary>
        public virtual int ResetPassword(string token, Nullable<int> userId)
        {
            var tokenParameter = token != null ?
                new ObjectParameter("Token", token) :
                new ObjectParameter("Token", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // Token and UserId are sent as built above. An exception from the store propagates to
            // the caller, since nothing here catches it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("ResetPassword", tokenParameter, userIdParameter);
        }
    
        /// <summary>
        /// Parameterless lookup of Color entities, which share the identity map of the Color set.
        /// </summary>
        public virtual ObjectResult<Color> FI_Color()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Color>("FI_Color");
        }
    
        /// <summary>
        /// Parameterless lookup of Make entities. Their ids are what FI_Model expects as makeId.
        /// </summary>
        public virtual ObjectResult<Make> FI_Make()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Make>("FI_Make");
        }
    
        /// <summary>
        /// Returns Model entities for a make id. A null makeId is sent as NULL, and the procedure
        /// decides whether that means no models or all models.
        /// </summary>
        public virtual ObjectResult<Model> FI_Model(Nullable<int> makeId)
        {
            var makeIdParameter = makeId.HasValue ?
                new ObjectParameter("MakeId", makeId) :
                new ObjectParameter("MakeId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Model>("FI_Model", makeIdParameter);
        }
    
        /// <summary>
        /// Returns TowStates entities for an optional country id, which is sent as NULL when
        /// absent.
        /// </summary>
        public virtual ObjectResult<TowStates> FI_States(Nullable<int> countryId)
        {
            var countryIdParameter = countryId.HasValue ?
                new ObjectParameter("CountryId", countryId) :
                new ObjectParameter("CountryId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowStates>("FI_States", countryIdParameter);
        }
    
        /// <summary>
        /// Returns CraneOperater entities filtered by an optional role id, which is sent as NULL
        /// when absent. The ids read here are what FI_SaveDispatch takes as crane_Operater_Id.
        /// </summary>
        public virtual ObjectResult<CraneOperater> FI_CraneOperaters(Nullable<int> roleId)
        {
            var roleIdParameter = roleId.HasValue ?
                new ObjectParameter("RoleId", roleId) :
                new ObjectParameter("RoleId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CraneOperater>("FI_CraneOperaters", roleIdParameter);
        }
    
        /// <summary>
        /// Parameterless lookup of CraneTypes entities, whose ids FI_SaveDispatch takes as
        /// crane_Type_Id.
        /// </summary>
        public virtual ObjectResult<CraneTypes> FI_CraneTypes()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CraneTypes>("FI_CraneTypes");
        }
    
        /// <summary>
        /// Parameterless lookup of TowUnits entities, even though the method is named FI_Units.
        /// </summary>
        public virtual ObjectResult<TowUnits> FI_Units()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowUnits>("FI_Units");
        }
    
        /// <summary>
        /// Parameterless lookup of Parts entities. Their ids are what FI_SaveDamages takes as
        /// partId.
        /// </summary>
        public virtual ObjectResult<Parts> FI_Parts()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Parts>("FI_Parts");
        }
    
        /// <summary>
        /// Parameterless lookup of SpecialEvent entities, whose ids FI_SaveDispatch takes as
        /// special_Event_Id.
        /// </summary>
        public virtual ObjectResult<SpecialEvent> FI_SpecialEvent()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SpecialEvent>("FI_SpecialEvent");
        }
    
        /// <summary>
        /// Parameterless read returning MOB_Select_Storage_Status_Result. The type has no entity
        /// set on this context and no MergeOption overload.
        /// </summary>
        public virtual ObjectResult<MOB_Select_Storage_Status_Result> MOB_Select_Storage_Status()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<MOB_Select_Storage_Status_Result>("MOB_Select_Storage_Status");
        }
    
        /// <summary>
        /// Reads waive reasons for an optional id, which is sent as NULL when absent.
        /// MobSaveReleaseFee takes the reason as a string, not as this id.
        /// </summary>
        public virtual ObjectResult<Get_WaiveReason_Result> Get_WaiveReason(Nullable<int> waiveReason_Id)
        {
            var waiveReason_IdParameter = waiveReason_Id.HasValue ?
                new ObjectParameter("WaiveReason_Id", waiveReason_Id) :
                new ObjectParameter("WaiveReason_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_WaiveReason_Result>("Get_WaiveReason", waiveReason_IdParameter);
        }
    
        /// <summary>
        /// Parameterless read of GetTicketTypes_Result rows. As with every ObjectResult, the rows
        /// can be enumerated once only.
        /// </summary>
        public virtual ObjectResult<GetTicketTypes_Result> GetTicketTypes()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTicketTypes_Result>("GetTicketTypes");
        }
    
        /// <summary>
        /// Sends the text exactly as given, with no trimming or case change. A null value is sent
        /// as NULL, while an empty string is sent as an empty value.
        /// </summary>
        public virtual ObjectResult<Mob_CheckVIN_Result> Mob_CheckVIN(string vIN_Num)
        {
            var vIN_NumParameter = vIN_Num != null ?
                new ObjectParameter("VIN_Num", vIN_Num) :
                new ObjectParameter("VIN_Num", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_CheckVIN_Result>("Mob_CheckVIN", vIN_NumParameter);
        }
    
        /// <summary>
        /// Parameterless read of GetConfigDetails_Result rows. Each call runs the procedure again,
        /// since nothing here caches the result.
        /// </summary>
        public virtual ObjectResult<GetConfigDetails_Result> GetConfigDetails()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetConfigDetails_Result>("GetConfigDetails");
        }
    
        /// <summary>
        /// Returns CurrentStorageLocation entities for an optional tow id, which is sent as NULL
        /// when absent.
        /// </summary>
        public virtual ObjectResult<CurrentStorageLocation> FI_CurrentTowLoc(Nullable<int> towing_Id)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CurrentStorageLocation>("FI_CurrentTowLoc", towing_IdParameter);
        }
    
        /// <summary>
        /// A save that also returns rows. The procedure starts inside ExecuteFunction, and its
        /// CurrentStorageLocation result should be enumerated or disposed to release the open
        /// reader. An instance already tracked with the same key keeps its old values under
        /// AppendOnly.
        /// </summary>
        public virtual ObjectResult<CurrentStorageLocation> FI_SaveSpace(Nullable<int> towing_Id, Nullable<int> space_Id)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            var space_IdParameter = space_Id.HasValue ?
                new ObjectParameter("Space_Id", space_Id) :
                new ObjectParameter("Space_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CurrentStorageLocation>("FI_SaveSpace", towing_IdParameter, space_IdParameter);
        }
    
        /// <summary>
        /// Parameterless lookup of DamageTypes entities, whose ids FI_SaveDamages takes as
        /// damageId.
        /// </summary>
        public virtual ObjectResult<DamageTypes> FI_DamageTypes()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DamageTypes>("FI_DamageTypes");
        }
    
        /// <summary>
        /// Returns DamageDetails entities for an optional tow id. Calling it again after
        /// FI_SaveDamages does not refresh instances this context already tracks.
        /// </summary>
        public virtual ObjectResult<DamageDetails> FI_DamageDetails(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DamageDetails>("FI_DamageDetails", towingIdParameter);
        }
    
        /// <summary>
        /// Sends four optional ints: tow, damage, part and user. Returns the provider's
        /// affected-row count, not the saved row, so a caller that needs the stored detail reads it
        /// again.
        /// </summary>
        public virtual int FI_SaveDamages(Nullable<int> towingId, Nullable<int> damageId, Nullable<int> partId, Nullable<int> userId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            var damageIdParameter = damageId.HasValue ?
                new ObjectParameter("DamageId", damageId) :
                new ObjectParameter("DamageId", typeof(int));
    
            var partIdParameter = partId.HasValue ?
                new ObjectParameter("PartId", partId) :
                new ObjectParameter("PartId", typeof(int));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("FI_SaveDamages", towingIdParameter, damageIdParameter, partIdParameter, userIdParameter);
        }
    
        /// <summary>
        /// Parameterless lookup of TowingReasons entities, whose ids FI_SaveDispatch takes as
        /// tow_Reason_Id.
        /// </summary>
        public virtual ObjectResult<TowingReasons> FI_TowingReasons()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowingReasons>("FI_TowingReasons");
        }
    
        /// <summary>
        /// Returns MobGetVehicleDetail_Result rows for an optional tow id. Its shape differs from
        /// TowDetail, which FI_VehicleDetail returns for the same kind of id.
        /// </summary>
        public virtual ObjectResult<MobGetVehicleDetail_Result> MobGetVehicleDetail(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<MobGetVehicleDetail_Result>("MobGetVehicleDetail", towingIdParameter);
        }
    
        /// <summary>
        /// Reads release details for an optional tow id, sent as NULL when absent, as
        /// Mob_Select_Towing_Release_Details_Result rows.
        /// </summary>
        public virtual ObjectResult<Mob_Select_Towing_Release_Details_Result> Mob_Select_Towing_Release_Details(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_Select_Towing_Release_Details_Result>("Mob_Select_Towing_Release_Details", towingIdParameter);
        }
    
        /// <summary>
        /// Reads payment detail rows for an optional tow id, which is sent as NULL when absent.
        /// </summary>
        public virtual ObjectResult<GetPaymentDetail_Result> GetPaymentDetail(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetPaymentDetail_Result>("GetPaymentDetail", towingIdParameter);
        }
    
        /// <summary>
        /// Parameterless read of charge types as Select_Payment_Charge_Types_Result, which is
        /// separate from the ChargeTypes entity returned by Select_Charge_Details.
        /// </summary>
        public virtual ObjectResult<Select_Payment_Charge_Types_Result> Select_Payment_Charge_Types()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_Payment_Charge_Types_Result>("Select_Payment_Charge_Types");
        }
    
        /// <summary>
        /// driverMode and impReleaseDate are strings passed without parsing. The int returned is
        /// the provider's row count, not an id.
        /// </summary>
        public virtual int FI_SaveImpRelease(Nullable<int> towingId, string driverMode, string impReleaseDate, Nullable<int> userId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            var driverModeParameter = driverMode != null ?
                new ObjectParameter("DriverMode", driverMode) :
                new ObjectParameter("DriverMode", typeof(string));
    
            var impReleaseDateParameter = impReleaseDate != null ?
                new ObjectParameter("ImpReleaseDate", impReleaseDate) :
                new ObjectParameter("ImpReleaseDate", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("FI_SaveImpRelease", towingIdParameter, driverModeParameter, impReleaseDateParameter, userIdParameter);
        }
    
        /// <summary>
        /// Reads rate rows for an optional tow id. The name ends in 1 and is used here exactly as
        /// the import's name.
        /// </summary>
        public virtual ObjectResult<Select_Rates1_Result> Select_Rates1(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_Rates1_Result>("Select_Rates1", towingIdParameter);
        }
    
        /// <summary>
        /// Sends sixteen optional values for one fee line, including several decimals, two strings
        /// and one bool. actual_Id, towing_Id and charge_Id are sent independently, so whether a
        /// call inserts or updates depends on the procedure. Only a count comes back.
        /// </summary>
        public virtual int MobSaveReleaseFee(Nullable<int> actual_Id, Nullable<int> towing_Id, Nullable<int> charge_Id, Nullable<int> modified_By, Nullable<decimal> total, string waive_Reason, Nullable<decimal> waive_Amount, Nullable<decimal> exact_Amount, Nullable<decimal> admin_Fees, Nullable<decimal> rate, Nullable<decimal> amount, Nullable<decimal> tax, string quantity, string description, Nullable<bool> is_Deleted, string other_WaiveReason)
        {
            var actual_IdParameter = actual_Id.HasValue ?
                new ObjectParameter("Actual_Id", actual_Id) :
                new ObjectParameter("Actual_Id", typeof(int));
    
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            var charge_IdParameter = charge_Id.HasValue ?
                new ObjectParameter("Charge_Id", charge_Id) :
                new ObjectParameter("Charge_Id", typeof(int));
    
            var modified_ByParameter = modified_By.HasValue ?
                new ObjectParameter("Modified_By", modified_By) :
                new ObjectParameter("Modified_By", typeof(int));
    
            // Nullable<decimal> follows the int pattern. For example, 125.50m becomes a Decimal
            // parameter holding 125.50, and null becomes a Decimal-typed NULL. Precision beyond
            // what the store column keeps is handled by the store, not here.
            var totalParameter = total.HasValue ?
                new ObjectParameter("Total", total) :
                new ObjectParameter("Total", typeof(decimal));
    
            var waive_ReasonParameter = waive_Reason != null ?
                new ObjectParameter("Waive_Reason", waive_Reason) :
                new ObjectParameter("Waive_Reason", typeof(string));
    
            var waive_AmountParameter = waive_Amount.HasValue ?
                new ObjectParameter("Waive_Amount", waive_Amount) :
                new ObjectParameter("Waive_Amount", typeof(decimal));
    
            var exact_AmountParameter = exact_Amount.HasValue ?
                new ObjectParameter("Exact_Amount", exact_Amount) :
                new ObjectParameter("Exact_Amount", typeof(decimal));
    
            var admin_FeesParameter = admin_Fees.HasValue ?
                new ObjectParameter("Admin_Fees", admin_Fees) :
                new ObjectParameter("Admin_Fees", typeof(decimal));
    
            var rateParameter = rate.HasValue ?
                new ObjectParameter("Rate", rate) :
                new ObjectParameter("Rate", typeof(decimal));
    
            var amountParameter = amount.HasValue ?
                new ObjectParameter("Amount", amount) :
                new ObjectParameter("Amount", typeof(decimal));
    
            var taxParameter = tax.HasValue ?
                new ObjectParameter("Tax", tax) :
                new ObjectParameter("Tax", typeof(decimal));
    
            // quantity is a string even though rate, amount and tax are decimals. The text is sent
            // unchanged, so no numeric check happens before the call.
            var quantityParameter = quantity != null ?
                new ObjectParameter("Quantity", quantity) :
                new ObjectParameter("Quantity", typeof(string));
    
            var descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));
    
            // is_Deleted is an optional bool. True, false and null are three distinct values that
            // reach the procedure.
            var is_DeletedParameter = is_Deleted.HasValue ?
                new ObjectParameter("Is_Deleted", is_Deleted) :
                new ObjectParameter("Is_Deleted", typeof(bool));
    
            var other_WaiveReasonParameter = other_WaiveReason != null ?
                new ObjectParameter("Other_WaiveReason", other_WaiveReason) :
                new ObjectParameter("Other_WaiveReason", typeof(string));
    
            // The parameters are listed in the order built above. All sixteen must be present for
            // the import to bind.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("MobSaveReleaseFee", actual_IdParameter, towing_IdParameter, charge_IdParameter, modified_ByParameter, totalParameter, waive_ReasonParameter, waive_AmountParameter, exact_AmountParameter, admin_FeesParameter, rateParameter, amountParameter, taxParameter, quantityParameter, descriptionParameter, is_DeletedParameter, other_WaiveReasonParameter);
        }
    
        /// <summary>
        /// Returns ChargeTypes entities filtered by an optional type id and optional description
        /// text. Both are sent as NULL when absent.
        /// </summary>
        public virtual ObjectResult<ChargeTypes> Select_Charge_Details(Nullable<int> charge_Type_Id, string description)
        {
            var charge_Type_IdParameter = charge_Type_Id.HasValue ?
                new ObjectParameter("Charge_Type_Id", charge_Type_Id) :
                new ObjectParameter("Charge_Type_Id", typeof(int));
    
            var descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ChargeTypes>("Select_Charge_Details", charge_Type_IdParameter, descriptionParameter);
        }
    
        /// <summary>
        /// outputId is supplied by the caller, who must construct it with the name and type of the
        /// procedure's output parameter. After the call returns, its Value holds what the procedure
        /// assigned. The int return value is only the provider's row count.
        /// </summary>
        public virtual int MobReleaseFeeDelete(Nullable<int> id, ObjectParameter outputId)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(int));
    
            // The caller's output parameter is appended after the input, in the order the import
            // declares them.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("MobReleaseFeeDelete", idParameter, outputId);
        }
    
        /// <summary>
        /// Saves a dispatch from fifty inputs of mixed int, string and DateTime type, each sent as
        /// NULL when absent. Four caller-built output parameters (aId, towing_Id, newTCN and
        /// assignedWreckerId) receive the procedure's results, and here towing_Id is an output
        /// rather than an input. The int return is only a row count.
        /// </summary>
        public virtual int FI_SaveDispatch(Nullable<int> dispatch_Id, Nullable<int> wrecker_Id, string operater_Name, Nullable<int> tow_Reason_Id, Nullable<int> special_Event_Id, string tag_No, Nullable<int> license_State, string vin_Num, Nullable<int> year, Nullable<int> make, Nullable<int> model, Nullable<int> color, Nullable<int> damage_Notified, string tow_From, string tow_To, Nullable<int> storage_Lot_Id, Nullable<System.DateTime> dispatch_Arrival_Date_Time, Nullable<System.DateTime> dispatch_Depart_Date_Time, Nullable<int> delete_Flag, Nullable<int> created_By, Nullable<int> modified_By, Nullable<System.DateTime> delivery_Arrival_Date_Time, Nullable<System.DateTime> delivery_Depart_Date_Time, Nullable<int> dispatch_Type_Id, string tow_Type, Nullable<int> unit_Id, Nullable<int> crane_Type_Id, Nullable<int> rotationalType, string other_Event, string violation_Info, string comments, string towed_To_Location, Nullable<int> state_Id, string tCN, Nullable<int> crane_Operater_Id, string ticketNumber, Nullable<int> wreckerUnitId, string towedFrm_Lat, string towedFrm_Long, Nullable<System.DateTime> acceptDateTime, Nullable<System.DateTime> requestDateTime, string unit, string officer_Name, string officerBadge, Nullable<int> wreckerTypeId, Nullable<int> towedTo, string towedToOtherLoc, string event_Id, string crash_Id, string case_Id, ObjectParameter aId, ObjectParameter towing_Id, ObjectParameter newTCN, ObjectParameter assignedWreckerId)
        {
            var dispatch_IdParameter = dispatch_Id.HasValue ?
                new ObjectParameter("Dispatch_Id", dispatch_Id) :
                new ObjectParameter("Dispatch_Id", typeof(int));
    
            var wrecker_IdParameter = wrecker_Id.HasValue ?
                new ObjectParameter("Wrecker_Id", wrecker_Id) :
                new ObjectParameter("Wrecker_Id", typeof(int));
    
            var operater_NameParameter = operater_Name != null ?
                new ObjectParameter("Operater_Name", operater_Name) :
                new ObjectParameter("Operater_Name", typeof(string));
    
            var tow_Reason_IdParameter = tow_Reason_Id.HasValue ?
                new ObjectParameter("Tow_Reason_Id", tow_Reason_Id) :
                new ObjectParameter("Tow_Reason_Id", typeof(int));
    
            var special_Event_IdParameter = special_Event_Id.HasValue ?
                new ObjectParameter("Special_Event_Id", special_Event_Id) :
                new ObjectParameter("Special_Event_Id", typeof(int));
    
            var tag_NoParameter = tag_No != null ?
                new ObjectParameter("Tag_No", tag_No) :
                new ObjectParameter("Tag_No", typeof(string));
    
            var license_StateParameter = license_State.HasValue ?
                new ObjectParameter("License_State", license_State) :
                new ObjectParameter("License_State", typeof(int));
    
            var vin_NumParameter = vin_Num != null ?
                new ObjectParameter("Vin_Num", vin_Num) :
                new ObjectParameter("Vin_Num", typeof(string));
    
            // year, make, model and color are int ids here, unlike the name-based save methods
            // further down.
            var yearParameter = year.HasValue ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(int));
    
            var makeParameter = make.HasValue ?
                new ObjectParameter("Make", make) :
                new ObjectParameter("Make", typeof(int));
    
            var modelParameter = model.HasValue ?
                new ObjectParameter("Model", model) :
                new ObjectParameter("Model", typeof(int));
    
            var colorParameter = color.HasValue ?
                new ObjectParameter("Color", color) :
                new ObjectParameter("Color", typeof(int));
    
            var damage_NotifiedParameter = damage_Notified.HasValue ?
                new ObjectParameter("Damage_Notified", damage_Notified) :
                new ObjectParameter("Damage_Notified", typeof(int));
    
            var tow_FromParameter = tow_From != null ?
                new ObjectParameter("Tow_From", tow_From) :
                new ObjectParameter("Tow_From", typeof(string));
    
            var tow_ToParameter = tow_To != null ?
                new ObjectParameter("Tow_To", tow_To) :
                new ObjectParameter("Tow_To", typeof(string));
    
            var storage_Lot_IdParameter = storage_Lot_Id.HasValue ?
                new ObjectParameter("Storage_Lot_Id", storage_Lot_Id) :
                new ObjectParameter("Storage_Lot_Id", typeof(int));
    
            // Nullable<DateTime> follows the same pattern. A value becomes a DateTime parameter,
            // and null becomes a DateTime-typed NULL. No time zone conversion happens here, so the
            // value's Kind is not carried to the store.
            var dispatch_Arrival_Date_TimeParameter = dispatch_Arrival_Date_Time.HasValue ?
                new ObjectParameter("Dispatch_Arrival_Date_Time", dispatch_Arrival_Date_Time) :
                new ObjectParameter("Dispatch_Arrival_Date_Time", typeof(System.DateTime));
    
            var dispatch_Depart_Date_TimeParameter = dispatch_Depart_Date_Time.HasValue ?
                new ObjectParameter("Dispatch_Depart_Date_Time", dispatch_Depart_Date_Time) :
                new ObjectParameter("Dispatch_Depart_Date_Time", typeof(System.DateTime));
    
            var delete_FlagParameter = delete_Flag.HasValue ?
                new ObjectParameter("Delete_Flag", delete_Flag) :
                new ObjectParameter("Delete_Flag", typeof(int));
    
            var created_ByParameter = created_By.HasValue ?
                new ObjectParameter("Created_By", created_By) :
                new ObjectParameter("Created_By", typeof(int));
    
            var modified_ByParameter = modified_By.HasValue ?
                new ObjectParameter("Modified_By", modified_By) :
                new ObjectParameter("Modified_By", typeof(int));
    
            var delivery_Arrival_Date_TimeParameter = delivery_Arrival_Date_Time.HasValue ?
                new ObjectParameter("Delivery_Arrival_Date_Time", delivery_Arrival_Date_Time) :
                new ObjectParameter("Delivery_Arrival_Date_Time", typeof(System.DateTime));
    
            var delivery_Depart_Date_TimeParameter = delivery_Depart_Date_Time.HasValue ?
                new ObjectParameter("Delivery_Depart_Date_Time", delivery_Depart_Date_Time) :
                new ObjectParameter("Delivery_Depart_Date_Time", typeof(System.DateTime));
    
            var dispatch_Type_IdParameter = dispatch_Type_Id.HasValue ?
                new ObjectParameter("Dispatch_Type_Id", dispatch_Type_Id) :
                new ObjectParameter("Dispatch_Type_Id", typeof(int));
    
            var tow_TypeParameter = tow_Type != null ?
                new ObjectParameter("Tow_Type", tow_Type) :
                new ObjectParameter("Tow_Type", typeof(string));
    
            var unit_IdParameter = unit_Id.HasValue ?
                new ObjectParameter("Unit_Id", unit_Id) :
                new ObjectParameter("Unit_Id", typeof(int));
    
            var crane_Type_IdParameter = crane_Type_Id.HasValue ?
                new ObjectParameter("Crane_Type_Id", crane_Type_Id) :
                new ObjectParameter("Crane_Type_Id", typeof(int));
    
            var rotationalTypeParameter = rotationalType.HasValue ?
                new ObjectParameter("RotationalType", rotationalType) :
                new ObjectParameter("RotationalType", typeof(int));
    
            var other_EventParameter = other_Event != null ?
                new ObjectParameter("Other_Event", other_Event) :
                new ObjectParameter("Other_Event", typeof(string));
    
            var violation_InfoParameter = violation_Info != null ?
                new ObjectParameter("Violation_Info", violation_Info) :
                new ObjectParameter("Violation_Info", typeof(string));
    
            var commentsParameter = comments != null ?
                new ObjectParameter("Comments", comments) :
                new ObjectParameter("Comments", typeof(string));
    
            var towed_To_LocationParameter = towed_To_Location != null ?
                new ObjectParameter("Towed_To_Location", towed_To_Location) :
                new ObjectParameter("Towed_To_Location", typeof(string));
    
            var state_IdParameter = state_Id.HasValue ?
                new ObjectParameter("State_Id", state_Id) :
                new ObjectParameter("State_Id", typeof(int));
    
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));
    
            var crane_Operater_IdParameter = crane_Operater_Id.HasValue ?
                new ObjectParameter("Crane_Operater_Id", crane_Operater_Id) :
                new ObjectParameter("Crane_Operater_Id", typeof(int));
    
            var ticketNumberParameter = ticketNumber != null ?
                new ObjectParameter("TicketNumber", ticketNumber) :
                new ObjectParameter("TicketNumber", typeof(string));
    
            var wreckerUnitIdParameter = wreckerUnitId.HasValue ?
                new ObjectParameter("WreckerUnitId", wreckerUnitId) :
                new ObjectParameter("WreckerUnitId", typeof(int));
    
            // Latitude and longitude are strings, so no numeric range check happens before the
            // call.
            var towedFrm_LatParameter = towedFrm_Lat != null ?
                new ObjectParameter("TowedFrm_Lat", towedFrm_Lat) :
                new ObjectParameter("TowedFrm_Lat", typeof(string));
    
            var towedFrm_LongParameter = towedFrm_Long != null ?
                new ObjectParameter("TowedFrm_Long", towedFrm_Long) :
                new ObjectParameter("TowedFrm_Long", typeof(string));
    
            var acceptDateTimeParameter = acceptDateTime.HasValue ?
                new ObjectParameter("AcceptDateTime", acceptDateTime) :
                new ObjectParameter("AcceptDateTime", typeof(System.DateTime));
    
            var requestDateTimeParameter = requestDateTime.HasValue ?
                new ObjectParameter("RequestDateTime", requestDateTime) :
                new ObjectParameter("RequestDateTime", typeof(System.DateTime));
    
            var unitParameter = unit != null ?
                new ObjectParameter("Unit", unit) :
                new ObjectParameter("Unit", typeof(string));
    
            var officer_NameParameter = officer_Name != null ?
                new ObjectParameter("Officer_Name", officer_Name) :
                new ObjectParameter("Officer_Name", typeof(string));
    
            var officerBadgeParameter = officerBadge != null ?
                new ObjectParameter("OfficerBadge", officerBadge) :
                new ObjectParameter("OfficerBadge", typeof(string));
    
            var wreckerTypeIdParameter = wreckerTypeId.HasValue ?
                new ObjectParameter("WreckerTypeId", wreckerTypeId) :
                new ObjectParameter("WreckerTypeId", typeof(int));
    
            var towedToParameter = towedTo.HasValue ?
                new ObjectParameter("TowedTo", towedTo) :
                new ObjectParameter("TowedTo", typeof(int));
    
            var towedToOtherLocParameter = towedToOtherLoc != null ?
                new ObjectParameter("TowedToOtherLoc", towedToOtherLoc) :
                new ObjectParameter("TowedToOtherLoc", typeof(string));
    
            // event_Id, crash_Id and case_Id are saved as the same free text that FI_SearchTow
            // accepts as filters.
            var event_IdParameter = event_Id != null ?
                new ObjectParameter("Event_Id", event_Id) :
                new ObjectParameter("Event_Id", typeof(string));
    
            var crash_IdParameter = crash_Id != null ?
                new ObjectParameter("Crash_Id", crash_Id) :
                new ObjectParameter("Crash_Id", typeof(string));
    
            var case_IdParameter = case_Id != null ?
                new ObjectParameter("Case_Id", case_Id) :
                new ObjectParameter("Case_Id", typeof(string));
    
            // The four output parameters come last. Their Value properties are filled only once
            // this call returns, so they must not be read before that.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("FI_SaveDispatch", dispatch_IdParameter, wrecker_IdParameter, operater_NameParameter, tow_Reason_IdParameter, special_Event_IdParameter, tag_NoParameter, license_StateParameter, vin_NumParameter, yearParameter, makeParameter, modelParameter, colorParameter, damage_NotifiedParameter, tow_FromParameter, tow_ToParameter, storage_Lot_IdParameter, dispatch_Arrival_Date_TimeParameter, dispatch_Depart_Date_TimeParameter, delete_FlagParameter, created_ByParameter, modified_ByParameter, delivery_Arrival_Date_TimeParameter, delivery_Depart_Date_TimeParameter, dispatch_Type_IdParameter, tow_TypeParameter, unit_IdParameter, crane_Type_IdParameter, rotationalTypeParameter, other_EventParameter, violation_InfoParameter, commentsParameter, towed_To_LocationParameter, state_IdParameter, tCNParameter, crane_Operater_IdParameter, ticketNumberParameter, wreckerUnitIdParameter, towedFrm_LatParameter, towedFrm_LongParameter, acceptDateTimeParameter, requestDateTimeParameter, unitParameter, officer_NameParameter, officerBadgeParameter, wreckerTypeIdParameter, towedToParameter, towedToOtherLocParameter, event_IdParameter, crash_IdParameter, case_IdParameter, aId, towing_Id, newTCN, assignedWreckerId);
        }
    
        /// <summary>
        /// Returns SP_Select_Dispatch_Result rows for optional dispatch and user ids, both sent as
        /// NULL when absent.
        /// </summary>
        public virtual ObjectResult<SP_Select_Dispatch_Result> FI_SP_Select_Dispatch(Nullable<int> dispatch_Id, Nullable<int> userId)
        {
            var dispatch_IdParameter = dispatch_Id.HasValue ?
                new ObjectParameter("Dispatch_Id", dispatch_Id) :
                new ObjectParameter("Dispatch_Id", typeof(int));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SP_Select_Dispatch_Result>("FI_SP_Select_Dispatch", dispatch_IdParameter, userIdParameter);
        }
    
        /// <summary>
        /// Parameterless read of rejection reasons. SPSaveDispatchStatus takes the reason as a
        /// string rather than an id of these rows.
        /// </summary>
        public virtual ObjectResult<GetRejectionReason_Result> GetRejectionReason()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetRejectionReason_Result>("GetRejectionReason");
        }
    
        /// <summary>
        /// Sends an int dispatch id and status id, but the date and modifiedBy as strings. No date
        /// parsing happens here, and the int result is a row count.
        /// </summary>
        public virtual int SaveDispatchStatus(Nullable<int> dispatchId, Nullable<int> statusId, string date, string modifiedBy)
        {
            var dispatchIdParameter = dispatchId.HasValue ?
                new ObjectParameter("DispatchId", dispatchId) :
                new ObjectParameter("DispatchId", typeof(int));
    
            var statusIdParameter = statusId.HasValue ?
                new ObjectParameter("StatusId", statusId) :
                new ObjectParameter("StatusId", typeof(int));
    
            var dateParameter = date != null ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(string));
    
            var modifiedByParameter = modifiedBy != null ?
                new ObjectParameter("ModifiedBy", modifiedBy) :
                new ObjectParameter("ModifiedBy", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveDispatchStatus", dispatchIdParameter, statusIdParameter, dateParameter, modifiedByParameter);
        }
    
        /// <summary>
        /// Returns timing rows for an optional dispatch id, which is sent as NULL when absent.
        /// </summary>
        public virtual ObjectResult<GetDispatchTimings_Result> GetDispatchTimings(Nullable<int> dispatchId)
        {
            var dispatchIdParameter = dispatchId.HasValue ?
                new ObjectParameter("DispatchId", dispatchId) :
                new ObjectParameter("DispatchId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDispatchTimings_Result>("GetDispatchTimings", dispatchIdParameter);
        }
    
        /// <summary>
        /// Parameterless read of wrecker types. FI_SaveDispatch takes one as wreckerTypeId, while
        /// SaveDispatchTow takes its name as wreckerTypeName.
        /// </summary>
        public virtual ObjectResult<GetWreckerType_Result> GetWreckerType()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetWreckerType_Result>("GetWreckerType");
        }
    
        /// <summary>
        /// Parameterless read of towed-to options. FI_SaveDispatch takes one as the int towedTo,
        /// while SaveDispatchTow takes towedToName text.
        /// </summary>
        public virtual ObjectResult<GetTowedTo_Result> GetTowedTo()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTowedTo_Result>("GetTowedTo");
        }
    
        /// <summary>
        /// Sends four inputs (tCN, status, rejectionReason and externalId) and receives seven
        /// caller-built output parameters: wrecker, agencyOut, tCGuid, sLGuid, recordId, towedFrom
        /// and phone. Each output has to be constructed with the matching name and type before the
        /// call.
        /// </summary>
        public virtual int SPSaveDispatchStatus(string tCN, Nullable<int> status, string rejectionReason, string externalId, ObjectParameter wrecker, ObjectParameter agencyOut, ObjectParameter tCGuid, ObjectParameter sLGuid, ObjectParameter recordId, ObjectParameter towedFrom, ObjectParameter phone)
        {
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));
    
            var statusParameter = status.HasValue ?
                new ObjectParameter("Status", status) :
                new ObjectParameter("Status", typeof(int));
    
            var rejectionReasonParameter = rejectionReason != null ?
                new ObjectParameter("RejectionReason", rejectionReason) :
                new ObjectParameter("RejectionReason", typeof(string));
    
            var externalIdParameter = externalId != null ?
                new ObjectParameter("ExternalId", externalId) :
                new ObjectParameter("ExternalId", typeof(string));
    
            // The inputs are followed by the seven outputs in a fixed sequence. Their values can
            // be read from the same ObjectParameter objects after this returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SPSaveDispatchStatus", tCNParameter, statusParameter, rejectionReasonParameter, externalIdParameter, wrecker, agencyOut, tCGuid, sLGuid, recordId, towedFrom, phone);
        }
    
        /// <summary>
        /// Unlike SaveDispatchStatus, the date here is a Nullable&lt;DateTime&gt; and the dispatch
        /// is identified by agencyGuid text rather than an int id.
        /// </summary>
        public virtual int SaveDispatchStatusByRecord(string agencyGuid, Nullable<int> statusId, Nullable<System.DateTime> date)
        {
            var agencyGuidParameter = agencyGuid != null ?
                new ObjectParameter("AgencyGuid", agencyGuid) :
                new ObjectParameter("AgencyGuid", typeof(string));
    
            var statusIdParameter = statusId.HasValue ?
                new ObjectParameter("StatusId", statusId) :
                new ObjectParameter("StatusId", typeof(int));
    
            var dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveDispatchStatusByRecord", agencyGuidParameter, statusIdParameter, dateParameter);
        }
    
        /// <summary>
        /// Sends vehicle data as text (make, model, colours and state), with only year as an int.
        /// The caller-built requestId output is filled after the call.
        /// </summary>
        public virtual int SaveVehicleInfoDispatch(string recordNum, string licensePlate, string vin, string state, string make, string otherMake, string model, string otherModel, Nullable<int> year, string topColor, string secondColor, string towCompany, ObjectParameter requestId)
        {
            var recordNumParameter = recordNum != null ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(string));
    
            var licensePlateParameter = licensePlate != null ?
                new ObjectParameter("LicensePlate", licensePlate) :
                new ObjectParameter("LicensePlate", typeof(string));
    
            var vinParameter = vin != null ?
                new ObjectParameter("Vin", vin) :
                new ObjectParameter("Vin", typeof(string));
    
            var stateParameter = state != null ?
                new ObjectParameter("State", state) :
                new ObjectParameter("State", typeof(string));
    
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
    
            // year is the only numeric input to this method. Null is sent as NULL, not as 0.
            var yearParameter = year.HasValue ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(int));
    
            var topColorParameter = topColor != null ?
                new ObjectParameter("TopColor", topColor) :
                new ObjectParameter("TopColor", typeof(string));
    
            var secondColorParameter = secondColor != null ?
                new ObjectParameter("SecondColor", secondColor) :
                new ObjectParameter("SecondColor", typeof(string));
    
            var towCompanyParameter = towCompany != null ?
                new ObjectParameter("TowCompany", towCompany) :
                new ObjectParameter("TowCompany", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveVehicleInfoDispatch", recordNumParameter, licensePlateParameter, vinParameter, stateParameter, makeParameter, otherMakeParameter, modelParameter, otherModelParameter, yearParameter, topColorParameter, secondColorParameter, towCompanyParameter, requestId);
        }
    
        /// <summary>
        /// Saves a dispatched tow using names rather than ids for company, reason, wrecker type,
        /// lot, make, model, colours and states. Three caller-built outputs (dispatchRecordId,
        /// towingId and towGUID) receive results after the call. The int return is a row count.
        /// </summary>
        public virtual int SaveDispatchTow(string towCompanyRecordId, Nullable<int> dispatchStatusId, string towCompanyName, string towReasonName, string towLocationTypeName, string wreckerTypeName, string towedFromLocation, string towedToName, string impoundLotName, string towedToOtherLoc, string userName, string userFirstName, string userLastName, string unitNum, string eventNum, string crashNum, string caseNum, string officerName, string officerBadge, string licensePlate, string vIN, string makeName, string modelName, string unknownMake, string unknownModel, string topColorName, string secondColorName, string towedFromLat, string towedFromLong, Nullable<System.DateTime> dispatchArrivalDateTime, Nullable<System.DateTime> dispatchDepartDateTime, Nullable<System.DateTime> acceptDate, Nullable<System.DateTime> createdDate, Nullable<int> deleteFlag, Nullable<int> year, string licenseStateName, string stateLicNum, string vSFNum, string initiatedBy, string agencyName, string towedToLat, string towedToLong, string requesterName, string requesterEmail, string requesterPh, string zoneName, string externalId, ObjectParameter dispatchRecordId, ObjectParameter towingId, ObjectParameter towGUID)
        {
            var towCompanyRecordIdParameter = towCompanyRecordId != null ?
                new ObjectParameter("TowCompanyRecordId", towCompanyRecordId) :
                new ObjectParameter("TowCompanyRecordId", typeof(string));
    
            var dispatchStatusIdParameter = dispatchStatusId.HasValue ?
                new ObjectParameter("DispatchStatusId", dispatchStatusId) :
                new ObjectParameter("DispatchStatusId", typeof(int));
    
            var towCompanyNameParameter = towCompanyName != null ?
                new ObjectParameter("TowCompanyName", towCompanyName) :
                new ObjectParameter("TowCompanyName", typeof(string));
    
            var towReasonNameParameter = towReasonName != null ?
                new ObjectParameter("TowReasonName", towReasonName) :
                new ObjectParameter("TowReasonName", typeof(string));
    
            var towLocationTypeNameParameter = towLocationTypeName != null ?
                new ObjectParameter("TowLocationTypeName", towLocationTypeName) :
                new ObjectParameter("TowLocationTypeName", typeof(string));
    
            var wreckerTypeNameParameter = wreckerTypeName != null ?
                new ObjectParameter("WreckerTypeName", wreckerTypeName) :
                new ObjectParameter("WreckerTypeName", typeof(string));
    
            var towedFromLocationParameter = towedFromLocation != null ?
                new ObjectParameter("TowedFromLocation", towedFromLocation) :
                new ObjectParameter("TowedFromLocation", typeof(string));
    
            var towedToNameParameter = towedToName != null ?
                new ObjectParameter("TowedToName", towedToName) :
                new ObjectParameter("TowedToName", typeof(string));
    
            var impoundLotNameParameter = impoundLotName != null ?
                new ObjectParameter("ImpoundLotName", impoundLotName) :
                new ObjectParameter("ImpoundLotName", typeof(string));
    
            var towedToOtherLocParameter = towedToOtherLoc != null ?
                new ObjectParameter("TowedToOtherLoc", towedToOtherLoc) :
                new ObjectParameter("TowedToOtherLoc", typeof(string));
    
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var userFirstNameParameter = userFirstName != null ?
                new ObjectParameter("UserFirstName", userFirstName) :
                new ObjectParameter("UserFirstName", typeof(string));
    
            var userLastNameParameter = userLastName != null ?
                new ObjectParameter("UserLastName", userLastName) :
                new ObjectParameter("UserLastName", typeof(string));
    
            var unitNumParameter = unitNum != null ?
                new ObjectParameter("UnitNum", unitNum) :
                new ObjectParameter("UnitNum", typeof(string));
    
            var eventNumParameter = eventNum != null ?
                new ObjectParameter("EventNum", eventNum) :
                new ObjectParameter("EventNum", typeof(string));
    
            var crashNumParameter = crashNum != null ?
                new ObjectParameter("CrashNum", crashNum) :
                new ObjectParameter("CrashNum", typeof(string));
    
            var caseNumParameter = caseNum != null ?
                new ObjectParameter("CaseNum", caseNum) :
                new ObjectParameter("CaseNum", typeof(string));
    
            var officerNameParameter = officerName != null ?
                new ObjectParameter("OfficerName", officerName) :
                new ObjectParameter("OfficerName", typeof(string));
    
            var officerBadgeParameter = officerBadge != null ?
                new ObjectParameter("OfficerBadge", officerBadge) :
                new ObjectParameter("OfficerBadge", typeof(string));
    
            var licensePlateParameter = licensePlate != null ?
                new ObjectParameter("LicensePlate", licensePlate) :
                new ObjectParameter("LicensePlate", typeof(string));
    
            var vINParameter = vIN != null ?
                new ObjectParameter("VIN", vIN) :
                new ObjectParameter("VIN", typeof(string));
    
            var makeNameParameter = makeName != null ?
                new ObjectParameter("MakeName", makeName) :
                new ObjectParameter("MakeName", typeof(string));
    
            var modelNameParameter = modelName != null ?
                new ObjectParameter("ModelName", modelName) :
                new ObjectParameter("ModelName", typeof(string));
    
            var unknownMakeParameter = unknownMake != null ?
                new ObjectParameter("UnknownMake", unknownMake) :
                new ObjectParameter("UnknownMake", typeof(string));
    
            var unknownModelParameter = unknownModel != null ?
                new ObjectParameter("UnknownModel", unknownModel) :
                new ObjectParameter("UnknownModel", typeof(string));
    
            var topColorNameParameter = topColorName != null ?
                new ObjectParameter("TopColorName", topColorName) :
                new ObjectParameter("TopColorName", typeof(string));
    
            var secondColorNameParameter = secondColorName != null ?
                new ObjectParameter("SecondColorName", secondColorName) :
                new ObjectParameter("SecondColorName", typeof(string));
    
            var towedFromLatParameter = towedFromLat != null ?
                new ObjectParameter("TowedFromLat", towedFromLat) :
                new ObjectParameter("TowedFromLat", typeof(string));
    
            var towedFromLongParameter = towedFromLong != null ?
                new ObjectParameter("TowedFromLong", towedFromLong) :
                new ObjectParameter("TowedFromLong", typeof(string));
    
            // The four DateTime inputs are typed and sent as given, while the coordinates further
            // down stay strings.
            var dispatchArrivalDateTimeParameter = dispatchArrivalDateTime.HasValue ?
                new ObjectParameter("DispatchArrivalDateTime", dispatchArrivalDateTime) :
                new ObjectParameter("DispatchArrivalDateTime", typeof(System.DateTime));
    
            var dispatchDepartDateTimeParameter = dispatchDepartDateTime.HasValue ?
                new ObjectParameter("DispatchDepartDateTime", dispatchDepartDateTime) :
                new ObjectParameter("DispatchDepartDateTime", typeof(System.DateTime));
    
            var acceptDateParameter = acceptDate.HasValue ?
                new ObjectParameter("AcceptDate", acceptDate) :
                new ObjectParameter("AcceptDate", typeof(System.DateTime));
    
            var createdDateParameter = createdDate.HasValue ?
                new ObjectParameter("CreatedDate", createdDate) :
                new ObjectParameter("CreatedDate", typeof(System.DateTime));
    
            var deleteFlagParameter = deleteFlag.HasValue ?
                new ObjectParameter("DeleteFlag", deleteFlag) :
                new ObjectParameter("DeleteFlag", typeof(int));
    
            // year is an int here but a string in WTSaveTowingDetails and SaveDMVRequest1. Each
            // method must be fed the type of its own parameter.
            var yearParameter = year.HasValue ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(int));
    
            var licenseStateNameParameter = licenseStateName != null ?
                new ObjectParameter("LicenseStateName", licenseStateName) :
                new ObjectParameter("LicenseStateName", typeof(string));
    
            var stateLicNumParameter = stateLicNum != null ?
                new ObjectParameter("StateLicNum", stateLicNum) :
                new ObjectParameter("StateLicNum", typeof(string));
    
            var vSFNumParameter = vSFNum != null ?
                new ObjectParameter("VSFNum", vSFNum) :
                new ObjectParameter("VSFNum", typeof(string));
    
            var initiatedByParameter = initiatedBy != null ?
                new ObjectParameter("InitiatedBy", initiatedBy) :
                new ObjectParameter("InitiatedBy", typeof(string));
    
            var agencyNameParameter = agencyName != null ?
                new ObjectParameter("AgencyName", agencyName) :
                new ObjectParameter("AgencyName", typeof(string));
    
            var towedToLatParameter = towedToLat != null ?
                new ObjectParameter("TowedToLat", towedToLat) :
                new ObjectParameter("TowedToLat", typeof(string));
    
            var towedToLongParameter = towedToLong != null ?
                new ObjectParameter("TowedToLong", towedToLong) :
                new ObjectParameter("TowedToLong", typeof(string));
    
            var requesterNameParameter = requesterName != null ?
                new ObjectParameter("RequesterName", requesterName) :
                new ObjectParameter("RequesterName", typeof(string));
    
            var requesterEmailParameter = requesterEmail != null ?
                new ObjectParameter("RequesterEmail", requesterEmail) :
                new ObjectParameter("RequesterEmail", typeof(string));
    
            var requesterPhParameter = requesterPh != null ?
                new ObjectParameter("RequesterPh", requesterPh) :
                new ObjectParameter("RequesterPh", typeof(string));
    
            var zoneNameParameter = zoneName != null ?
                new ObjectParameter("ZoneName", zoneName) :
                new ObjectParameter("ZoneName", typeof(string));
    
            var externalIdParameter = externalId != null ?
                new ObjectParameter("ExternalId", externalId) :
                new ObjectParameter("ExternalId", typeof(string));
    
            // The outputs dispatchRecordId, towingId and towGUID follow the inputs. They are
            // filled together when the call returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveDispatchTow", towCompanyRecordIdParameter, dispatchStatusIdParameter, towCompanyNameParameter, towReasonNameParameter, towLocationTypeNameParameter, wreckerTypeNameParameter, towedFromLocationParameter, towedToNameParameter, impoundLotNameParameter, towedToOtherLocParameter, userNameParameter, userFirstNameParameter, userLastNameParameter, unitNumParameter, eventNumParameter, crashNumParameter, caseNumParameter, officerNameParameter, officerBadgeParameter, licensePlateParameter, vINParameter, makeNameParameter, modelNameParameter, unknownMakeParameter, unknownModelParameter, topColorNameParameter, secondColorNameParameter, towedFromLatParameter, towedFromLongParameter, dispatchArrivalDateTimeParameter, dispatchDepartDateTimeParameter, acceptDateParameter, createdDateParameter, deleteFlagParameter, yearParameter, licenseStateNameParameter, stateLicNumParameter, vSFNumParameter, initiatedByParameter, agencyNameParameter, towedToLatParameter, towedToLongParameter, requesterNameParameter, requesterEmailParameter, requesterPhParameter, zoneNameParameter, externalIdParameter, dispatchRecordId, towingId, towGUID);
        }
    
        /// <summary>
        /// Saves full tow details from mostly string inputs, including every date and time, plus
        /// ints and bools. Both officer_Badge and officerBadge are sent, as are keysInVehicle
        /// (bool) and keysInVeh (int). Each pair reaches separate procedure parameters. The outputs
        /// towId and recordId are filled after the call.
        /// </summary>
        public virtual int WTSaveTowingDetails(Nullable<int> towingId, Nullable<int> storageStatusId, string vehicleTypeName, string record_Id, string externalId, string officerName, string unitNum, string vin, string licensePlate, string stateName, string registrationYear, string registrationMonth, string year, string makeName, string modelName, string topColorName, string secondColorName, Nullable<bool> isStolen, Nullable<bool> keysInVehicle, string mileage, string userName, string userFirstName, string userLastName, string towedFromAddress, string otherStorage, string storageLotName, string officer_Badge, string towTypeName, string towReasonName, string towCompanyName, string driverFirstName, string driverLastName, string styleName, string towedFromLat, string towedFromLong, string towedLocationTypeName, string officerBadge, string wreckerTypeName, string towedToName, string towedToOtherLoc, string eventNum, string crashNum, string caseNum, string wreckerInvoiceNum, string unknownMake, string unknownModel, Nullable<int> keysInVeh, string vehicleTowedDateTime, string deliveryArrivalDateTime, string deliveryDepartureDateTime, string acceptDateTime, string vehicleReceivedDateTime, string stateLicNum, string vSFNum, Nullable<bool> extraLaborFee, Nullable<bool> extraDistanceFee, Nullable<bool> isMileageExceeds, Nullable<bool> isNotActualMileage, Nullable<bool> isSalvage, Nullable<bool> isNonRepairable, Nullable<bool> isFloodDamaged, string notificationDateTime, Nullable<bool> noPlate, Nullable<bool> noVin, string towTruckLicensePlate, string space, string city, string state, string zip, string wTGUID, ObjectParameter towId, ObjectParameter recordId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            var storageStatusIdParameter = storageStatusId.HasValue ?
                new ObjectParameter("StorageStatusId", storageStatusId) :
                new ObjectParameter("StorageStatusId", typeof(int));
    
            var vehicleTypeNameParameter = vehicleTypeName != null ?
                new ObjectParameter("VehicleTypeName", vehicleTypeName) :
                new ObjectParameter("VehicleTypeName", typeof(string));
    
            var record_IdParameter = record_Id != null ?
                new ObjectParameter("Record_Id", record_Id) :
                new ObjectParameter("Record_Id", typeof(string));
    
            var externalIdParameter = externalId != null ?
                new ObjectParameter("ExternalId", externalId) :
                new ObjectParameter("ExternalId", typeof(string));
    
            var officerNameParameter = officerName != null ?
                new ObjectParameter("OfficerName", officerName) :
                new ObjectParameter("OfficerName", typeof(string));
    
            var unitNumParameter = unitNum != null ?
                new ObjectParameter("UnitNum", unitNum) :
                new ObjectParameter("UnitNum", typeof(string));
    
            var vinParameter = vin != null ?
                new ObjectParameter("Vin", vin) :
                new ObjectParameter("Vin", typeof(string));
    
            var licensePlateParameter = licensePlate != null ?
                new ObjectParameter("LicensePlate", licensePlate) :
                new ObjectParameter("LicensePlate", typeof(string));
    
            var stateNameParameter = stateName != null ?
                new ObjectParameter("StateName", stateName) :
                new ObjectParameter("StateName", typeof(string));
    
            // registrationYear, registrationMonth and year are strings here, so values such as
            // 2019 or 07 pass through with no numeric check.
            var registrationYearParameter = registrationYear != null ?
                new ObjectParameter("RegistrationYear", registrationYear) :
                new ObjectParameter("RegistrationYear", typeof(string));
    
            var registrationMonthParameter = registrationMonth != null ?
                new ObjectParameter("RegistrationMonth", registrationMonth) :
                new ObjectParameter("RegistrationMonth", typeof(string));
    
            var yearParameter = year != null ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(string));
    
            var makeNameParameter = makeName != null ?
                new ObjectParameter("MakeName", makeName) :
                new ObjectParameter("MakeName", typeof(string));
    
            var modelNameParameter = modelName != null ?
                new ObjectParameter("ModelName", modelName) :
                new ObjectParameter("ModelName", typeof(string));
    
            var topColorNameParameter = topColorName != null ?
                new ObjectParameter("TopColorName", topColorName) :
                new ObjectParameter("TopColorName", typeof(string));
    
            var secondColorNameParameter = secondColorName != null ?
                new ObjectParameter("SecondColorName", secondColorName) :
                new ObjectParameter("SecondColorName", typeof(string));
    
            // isStolen and keysInVehicle are optional bools, so each can reach the procedure as
            // true, false or NULL.
            var isStolenParameter = isStolen.HasValue ?
                new ObjectParameter("IsStolen", isStolen) :
                new ObjectParameter("IsStolen", typeof(bool));
    
            var keysInVehicleParameter = keysInVehicle.HasValue ?
                new ObjectParameter("KeysInVehicle", keysInVehicle) :
                new ObjectParameter("KeysInVehicle", typeof(bool));
    
            var mileageParameter = mileage != null ?
                new ObjectParameter("Mileage", mileage) :
                new ObjectParameter("Mileage", typeof(string));
    
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            var userFirstNameParameter = userFirstName != null ?
                new ObjectParameter("UserFirstName", userFirstName) :
                new ObjectParameter("UserFirstName", typeof(string));
    
            var userLastNameParameter = userLastName != null ?
                new ObjectParameter("UserLastName", userLastName) :
                new ObjectParameter("UserLastName", typeof(string));
    
            var towedFromAddressParameter = towedFromAddress != null ?
                new ObjectParameter("TowedFromAddress", towedFromAddress) :
                new ObjectParameter("TowedFromAddress", typeof(string));
    
            var otherStorageParameter = otherStorage != null ?
                new ObjectParameter("OtherStorage", otherStorage) :
                new ObjectParameter("OtherStorage", typeof(string));
    
            var storageLotNameParameter = storageLotName != null ?
                new ObjectParameter("StorageLotName", storageLotName) :
                new ObjectParameter("StorageLotName", typeof(string));
    
            // officer_Badge is sent under Officer_Badge, and officerBadge further down is sent
            // separately under OfficerBadge. Both go in every call.
            var officer_BadgeParameter = officer_Badge != null ?
                new ObjectParameter("Officer_Badge", officer_Badge) :
                new ObjectParameter("Officer_Badge", typeof(string));
    
            var towTypeNameParameter = towTypeName != null ?
                new ObjectParameter("TowTypeName", towTypeName) :
                new ObjectParameter("TowTypeName", typeof(string));
    
            var towReasonNameParameter = towReasonName != null ?
                new ObjectParameter("TowReasonName", towReasonName) :
                new ObjectParameter("TowReasonName", typeof(string));
    
            var towCompanyNameParameter = towCompanyName != null ?
                new ObjectParameter("TowCompanyName", towCompanyName) :
                new ObjectParameter("TowCompanyName", typeof(string));
    
            var driverFirstNameParameter = driverFirstName != null ?
                new ObjectParameter("DriverFirstName", driverFirstName) :
                new ObjectParameter("DriverFirstName", typeof(string));
    
            var driverLastNameParameter = driverLastName != null ?
                new ObjectParameter("DriverLastName", driverLastName) :
                new ObjectParameter("DriverLastName", typeof(string));
    
            var styleNameParameter = styleName != null ?
                new ObjectParameter("StyleName", styleName) :
                new ObjectParameter("StyleName", typeof(string));
    
            var towedFromLatParameter = towedFromLat != null ?
                new ObjectParameter("TowedFromLat", towedFromLat) :
                new ObjectParameter("TowedFromLat", typeof(string));
    
            var towedFromLongParameter = towedFromLong != null ?
                new ObjectParameter("TowedFromLong", towedFromLong) :
                new ObjectParameter("TowedFromLong", typeof(string));
    
            var towedLocationTypeNameParameter = towedLocationTypeName != null ?
                new ObjectParameter("TowedLocationTypeName", towedLocationTypeName) :
                new ObjectParameter("TowedLocationTypeName", typeof(string));
    
            var officerBadgeParameter = officerBadge != null ?
                new ObjectParameter("OfficerBadge", officerBadge) :
                new ObjectParameter("OfficerBadge", typeof(string));
    
            var wreckerTypeNameParameter = wreckerTypeName != null ?
                new ObjectParameter("WreckerTypeName", wreckerTypeName) :
                new ObjectParameter("WreckerTypeName", typeof(string));
    
            var towedToNameParameter = towedToName != null ?
                new ObjectParameter("TowedToName", towedToName) :
                new ObjectParameter("TowedToName", typeof(string));
    
            var towedToOtherLocParameter = towedToOtherLoc != null ?
                new ObjectParameter("TowedToOtherLoc", towedToOtherLoc) :
                new ObjectParameter("TowedToOtherLoc", typeof(string));
    
            var eventNumParameter = eventNum != null ?
                new ObjectParameter("EventNum", eventNum) :
                new ObjectParameter("EventNum", typeof(string));
    
            var crashNumParameter = crashNum != null ?
                new ObjectParameter("CrashNum", crashNum) :
                new ObjectParameter("CrashNum", typeof(string));
    
            var caseNumParameter = caseNum != null ?
                new ObjectParameter("CaseNum", caseNum) :
                new ObjectParameter("CaseNum", typeof(string));
    
            var wreckerInvoiceNumParameter = wreckerInvoiceNum != null ?
                new ObjectParameter("WreckerInvoiceNum", wreckerInvoiceNum) :
                new ObjectParameter("WreckerInvoiceNum", typeof(string));
    
            var unknownMakeParameter = unknownMake != null ?
                new ObjectParameter("UnknownMake", unknownMake) :
                new ObjectParameter("UnknownMake", typeof(string));
    
            var unknownModelParameter = unknownModel != null ?
                new ObjectParameter("UnknownModel", unknownModel) :
                new ObjectParameter("UnknownModel", typeof(string));
    
            // keysInVeh is an int and is sent independently of the bool keysInVehicle above, so
            // both values reach the procedure.
            var keysInVehParameter = keysInVeh.HasValue ?
                new ObjectParameter("KeysInVeh", keysInVeh) :
                new ObjectParameter("KeysInVeh", typeof(int));
    
            // The date and time fields from here on are strings sent unchanged. Any format the
            // procedure needs must already be met by the caller.
            var vehicleTowedDateTimeParameter = vehicleTowedDateTime != null ?
                new ObjectParameter("VehicleTowedDateTime", vehicleTowedDateTime) :
                new ObjectParameter("VehicleTowedDateTime", typeof(string));
    
            var deliveryArrivalDateTimeParameter = deliveryArrivalDateTime != null ?
                new ObjectParameter("DeliveryArrivalDateTime", deliveryArrivalDateTime) :
                new ObjectParameter("DeliveryArrivalDateTime", typeof(string));
    
            var deliveryDepartureDateTimeParameter = deliveryDepartureDateTime != null ?
                new ObjectParameter("DeliveryDepartureDateTime", deliveryDepartureDateTime) :
                new ObjectParameter("DeliveryDepartureDateTime", typeof(string));
    
            var acceptDateTimeParameter = acceptDateTime != null ?
                new ObjectParameter("AcceptDateTime", acceptDateTime) :
                new ObjectParameter("AcceptDateTime", typeof(string));
    
            var vehicleReceivedDateTimeParameter = vehicleReceivedDateTime != null ?
                new ObjectParameter("VehicleReceivedDateTime", vehicleReceivedDateTime) :
                new ObjectParameter("VehicleReceivedDateTime", typeof(string));
    
            var stateLicNumParameter = stateLicNum != null ?
                new ObjectParameter("StateLicNum", stateLicNum) :
                new ObjectParameter("StateLicNum", typeof(string));
    
            var vSFNumParameter = vSFNum != null ?
                new ObjectParameter("VSFNum", vSFNum) :
                new ObjectParameter("VSFNum", typeof(string));
    
            // Each optional flag from here to isFloodDamaged is sent as true, false or NULL, and a
            // missing flag is not turned into false.
            var extraLaborFeeParameter = extraLaborFee.HasValue ?
                new ObjectParameter("ExtraLaborFee", extraLaborFee) :
                new ObjectParameter("ExtraLaborFee", typeof(bool));
    
            var extraDistanceFeeParameter = extraDistanceFee.HasValue ?
                new ObjectParameter("ExtraDistanceFee", extraDistanceFee) :
                new ObjectParameter("ExtraDistanceFee", typeof(bool));
    
            var isMileageExceedsParameter = isMileageExceeds.HasValue ?
                new ObjectParameter("IsMileageExceeds", isMileageExceeds) :
                new ObjectParameter("IsMileageExceeds", typeof(bool));
    
            var isNotActualMileageParameter = isNotActualMileage.HasValue ?
                new ObjectParameter("IsNotActualMileage", isNotActualMileage) :
                new ObjectParameter("IsNotActualMileage", typeof(bool));
    
            var isSalvageParameter = isSalvage.HasValue ?
                new ObjectParameter("IsSalvage", isSalvage) :
                new ObjectParameter("IsSalvage", typeof(bool));
    
            var isNonRepairableParameter = isNonRepairable.HasValue ?
                new ObjectParameter("IsNonRepairable", isNonRepairable) :
                new ObjectParameter("IsNonRepairable", typeof(bool));
    
            var isFloodDamagedParameter = isFloodDamaged.HasValue ?
                new ObjectParameter("IsFloodDamaged", isFloodDamaged) :
                new ObjectParameter("IsFloodDamaged", typeof(bool));
    
            var notificationDateTimeParameter = notificationDateTime != null ?
                new ObjectParameter("NotificationDateTime", notificationDateTime) :
                new ObjectParameter("NotificationDateTime", typeof(string));
    
            var noPlateParameter = noPlate.HasValue ?
                new ObjectParameter("NoPlate", noPlate) :
                new ObjectParameter("NoPlate", typeof(bool));
    
            var noVinParameter = noVin.HasValue ?
                new ObjectParameter("NoVin", noVin) :
                new ObjectParameter("NoVin", typeof(bool));
    
            var towTruckLicensePlateParameter = towTruckLicensePlate != null ?
                new ObjectParameter("TowTruckLicensePlate", towTruckLicensePlate) :
                new ObjectParameter("TowTruckLicensePlate", typeof(string));
    
            var spaceParameter = space != null ?
                new ObjectParameter("Space", space) :
                new ObjectParameter("Space", typeof(string));
    
            var cityParameter = city != null ?
                new ObjectParameter("City", city) :
                new ObjectParameter("City", typeof(string));
    
            var stateParameter = state != null ?
                new ObjectParameter("State", state) :
                new ObjectParameter("State", typeof(string));
    
            var zipParameter = zip != null ?
                new ObjectParameter("Zip", zip) :
                new ObjectParameter("Zip", typeof(string));
    
            var wTGUIDParameter = wTGUID != null ?
                new ObjectParameter("WTGUID", wTGUID) :
                new ObjectParameter("WTGUID", typeof(string));
    
            // Seventy inputs are followed by the two outputs towId and recordId, which are
            // readable once the call returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("WTSaveTowingDetails", towingIdParameter, storageStatusIdParameter, vehicleTypeNameParameter, record_IdParameter, externalIdParameter, officerNameParameter, unitNumParameter, vinParameter, licensePlateParameter, stateNameParameter, registrationYearParameter, registrationMonthParameter, yearParameter, makeNameParameter, modelNameParameter, topColorNameParameter, secondColorNameParameter, isStolenParameter, keysInVehicleParameter, mileageParameter, userNameParameter, userFirstNameParameter, userLastNameParameter, towedFromAddressParameter, otherStorageParameter, storageLotNameParameter, officer_BadgeParameter, towTypeNameParameter, towReasonNameParameter, towCompanyNameParameter, driverFirstNameParameter, driverLastNameParameter, styleNameParameter, towedFromLatParameter, towedFromLongParameter, towedLocationTypeNameParameter, officerBadgeParameter, wreckerTypeNameParameter, towedToNameParameter, towedToOtherLocParameter, eventNumParameter, crashNumParameter, caseNumParameter, wreckerInvoiceNumParameter, unknownMakeParameter, unknownModelParameter, keysInVehParameter, vehicleTowedDateTimeParameter, deliveryArrivalDateTimeParameter, deliveryDepartureDateTimeParameter, acceptDateTimeParameter, vehicleReceivedDateTimeParameter, stateLicNumParameter, vSFNumParameter, extraLaborFeeParameter, extraDistanceFeeParameter, isMileageExceedsParameter, isNotActualMileageParameter, isSalvageParameter, isNonRepairableParameter, isFloodDamagedParameter, notificationDateTimeParameter, noPlateParameter, noVinParameter, towTruckLicensePlateParameter, spaceParameter, cityParameter, stateParameter, zipParameter, wTGUIDParameter, towId, recordId);
        }
    
        /// <summary>
        /// Sends a tow id and a byte array. A null array becomes a byte[]-typed NULL, and the whole
        /// array goes in one parameter, so its size is limited only by what the store accepts.
        /// </summary>
        public virtual int Save_TCNBarCode(Nullable<int> towingId, byte[] barCode)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            var barCodeParameter = barCode != null ?
                new ObjectParameter("BarCode", barCode) :
                new ObjectParameter("BarCode", typeof(byte[]));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Save_TCNBarCode", towingIdParameter, barCodeParameter);
        }
    
        /// <summary>
        /// Returns dispatch-tow rows for an optional tow id, which is sent as NULL when absent.
        /// </summary>
        public virtual ObjectResult<Mob_SP_Get_DispatchTow_Result> Mob_SP_Get_DispatchTow(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_SP_Get_DispatchTow_Result>("Mob_SP_Get_DispatchTow", towingIdParameter);
        }
    
        /// <summary>
        /// Returns response rows for an optional log id, which is sent as NULL when absent.
        /// </summary>
        public virtual ObjectResult<Mob_CAD_Get_CADResponse_Result> Mob_CAD_Get_CADResponse(Nullable<int> cADLogId)
        {
            var cADLogIdParameter = cADLogId.HasValue ?
                new ObjectParameter("CADLogId", cADLogId) :
                new ObjectParameter("CADLogId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_CAD_Get_CADResponse_Result>("Mob_CAD_Get_CADResponse", cADLogIdParameter);
        }
    
        /// <summary>
        /// Takes optional image and tow ids that are sent independently, so either or both may be
        /// NULL.
        /// </summary>
        public virtual ObjectResult<Mob_SP_Select_Image_Result> Mob_SP_Select_Image(Nullable<int> imageId, Nullable<int> towingId)
        {
            var imageIdParameter = imageId.HasValue ?
                new ObjectParameter("ImageId", imageId) :
                new ObjectParameter("ImageId", typeof(int));
    
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_SP_Select_Image_Result>("Mob_SP_Select_Image", imageIdParameter, towingIdParameter);
        }
    
        /// <summary>
        /// Sends image bytes, a tow id and an image type string. The caller-built imageId output
        /// receives the new image's id after the call.
        /// </summary>
        public virtual int Mob_SP_Save_PhotoGallery(byte[] image, Nullable<int> towingId, string imageType, ObjectParameter imageId)
        {
            var imageParameter = image != null ?
                new ObjectParameter("Image", image) :
                new ObjectParameter("Image", typeof(byte[]));
    
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            var imageTypeParameter = imageType != null ?
                new ObjectParameter("ImageType", imageType) :
                new ObjectParameter("ImageType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Mob_SP_Save_PhotoGallery", imageParameter, towingIdParameter, imageTypeParameter, imageId);
        }
    
        /// <summary>
        /// Returns Photo_Gallery entities for a tCN string. They are attached under AppendOnly with
        /// no overload for NoTracking, so they stay referenced by the context's tracker until the
        /// context is disposed.
        /// </summary>
        public virtual ObjectResult<Photo_Gallery> FI_PhotoGallery(string tCN)
        {
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Photo_Gallery>("FI_PhotoGallery", tCNParameter);
        }
    
        /// <summary>
        /// Sends a response string with optional tow and request ids. The int result is a row
        /// count, not the stored row.
        /// </summary>
        public virtual int SaveDMV(string response, Nullable<int> towingId, Nullable<int> dMVRequestId)
        {
            var responseParameter = response != null ?
                new ObjectParameter("Response", response) :
                new ObjectParameter("Response", typeof(string));
    
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            var dMVRequestIdParameter = dMVRequestId.HasValue ?
                new ObjectParameter("DMVRequestId", dMVRequestId) :
                new ObjectParameter("DMVRequestId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveDMV", responseParameter, towingIdParameter, dMVRequestIdParameter);
        }
    
        /// <summary>
        /// A save that returns rows of SaveDMVRequest1_Result. All vehicle, owner and lien fields
        /// are strings, and only towingId, stolen and userId are typed.
        /// </summary>
        public virtual ObjectResult<SaveDMVRequest1_Result> SaveDMVRequest1(string licensePlate, string vin, string licMonth, string licYear, string make, string model, string year, string color, string style, string ownerName, string ownerAddr1, string ownerAddr2, string lienName, string lienAddr1, string lienAddr2, string lastResponse, string owner2Name, string owner2Addr1, string owner2Addr2, Nullable<int> towingId, Nullable<bool> stolen, Nullable<int> userId)
        {
            var licensePlateParameter = licensePlate != null ?
                new ObjectParameter("LicensePlate", licensePlate) :
                new ObjectParameter("LicensePlate", typeof(string));
    
            var vinParameter = vin != null ?
                new ObjectParameter("Vin", vin) :
                new ObjectParameter("Vin", typeof(string));
    
            var licMonthParameter = licMonth != null ?
                new ObjectParameter("LicMonth", licMonth) :
                new ObjectParameter("LicMonth", typeof(string));
    
            var licYearParameter = licYear != null ?
                new ObjectParameter("LicYear", licYear) :
                new ObjectParameter("LicYear", typeof(string));
    
            var makeParameter = make != null ?
                new ObjectParameter("Make", make) :
                new ObjectParameter("Make", typeof(string));
    
            var modelParameter = model != null ?
                new ObjectParameter("Model", model) :
                new ObjectParameter("Model", typeof(string));
    
            var yearParameter = year != null ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(string));
    
            var colorParameter = color != null ?
                new ObjectParameter("Color", color) :
                new ObjectParameter("Color", typeof(string));
    
            var styleParameter = style != null ?
                new ObjectParameter("Style", style) :
                new ObjectParameter("Style", typeof(string));
    
            var ownerNameParameter = ownerName != null ?
                new ObjectParameter("OwnerName", ownerName) :
                new ObjectParameter("OwnerName", typeof(string));
    
            var ownerAddr1Parameter = ownerAddr1 != null ?
                new ObjectParameter("OwnerAddr1", ownerAddr1) :
                new ObjectParameter("OwnerAddr1", typeof(string));
    
            var ownerAddr2Parameter = ownerAddr2 != null ?
                new ObjectParameter("OwnerAddr2", ownerAddr2) :
                new ObjectParameter("OwnerAddr2", typeof(string));
    
            var lienNameParameter = lienName != null ?
                new ObjectParameter("LienName", lienName) :
                new ObjectParameter("LienName", typeof(string));
    
            var lienAddr1Parameter = lienAddr1 != null ?
                new ObjectParameter("LienAddr1", lienAddr1) :
                new ObjectParameter("LienAddr1", typeof(string));
    
            var lienAddr2Parameter = lienAddr2 != null ?
                new ObjectParameter("LienAddr2", lienAddr2) :
                new ObjectParameter("LienAddr2", typeof(string));
    
            var lastResponseParameter = lastResponse != null ?
                new ObjectParameter("LastResponse", lastResponse) :
                new ObjectParameter("LastResponse", typeof(string));
    
            var owner2NameParameter = owner2Name != null ?
                new ObjectParameter("Owner2Name", owner2Name) :
                new ObjectParameter("Owner2Name", typeof(string));
    
            var owner2Addr1Parameter = owner2Addr1 != null ?
                new ObjectParameter("Owner2Addr1", owner2Addr1) :
                new ObjectParameter("Owner2Addr1", typeof(string));
    
            var owner2Addr2Parameter = owner2Addr2 != null ?
                new ObjectParameter("Owner2Addr2", owner2Addr2) :
                new ObjectParameter("Owner2Addr2", typeof(string));
    
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            // stolen is an optional bool, sent as true, false or NULL.
            var stolenParameter = stolen.HasValue ?
                new ObjectParameter("Stolen", stolen) :
                new ObjectParameter("Stolen", typeof(bool));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SaveDMVRequest1_Result>("SaveDMVRequest1", licensePlateParameter, vinParameter, licMonthParameter, licYearParameter, makeParameter, modelParameter, yearParameter, colorParameter, styleParameter, ownerNameParameter, ownerAddr1Parameter, ownerAddr2Parameter, lienNameParameter, lienAddr1Parameter, lienAddr2Parameter, lastResponseParameter, owner2NameParameter, owner2Addr1Parameter, owner2Addr2Parameter, towingIdParameter, stolenParameter, userIdParameter);
        }
    
        /// <summary>
        /// schedule_Id is an int, but storageId is a string here, so the caller passes lot ids as
        /// text.
        /// </summary>
        public virtual ObjectResult<MobSelectAuctionDetails_Result> MobSelectAuctionDetails(Nullable<int> schedule_Id, string storageId)
        {
            var schedule_IdParameter = schedule_Id.HasValue ?
                new ObjectParameter("Schedule_Id", schedule_Id) :
                new ObjectParameter("Schedule_Id", typeof(int));
    
            var storageIdParameter = storageId != null ?
                new ObjectParameter("StorageId", storageId) :
                new ObjectParameter("StorageId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<MobSelectAuctionDetails_Result>("MobSelectAuctionDetails", schedule_IdParameter, storageIdParameter);
        }
    
        /// <summary>
        /// Sends a schedule id, an advertisement date as text, storage ids as text and a tow id.
        /// errorLine and errorMessage are caller-built outputs that the procedure fills. They are
        /// how this call reports a problem beyond the row count.
        /// </summary>
        public virtual int SaveAuctionAdvDate(Nullable<int> scheduleId, string advDate, string storageId, Nullable<int> towingId, ObjectParameter errorLine, ObjectParameter errorMessage)
        {
            var scheduleIdParameter = scheduleId.HasValue ?
                new ObjectParameter("ScheduleId", scheduleId) :
                new ObjectParameter("ScheduleId", typeof(int));
    
            var advDateParameter = advDate != null ?
                new ObjectParameter("AdvDate", advDate) :
                new ObjectParameter("AdvDate", typeof(string));
    
            var storageIdParameter = storageId != null ?
                new ObjectParameter("StorageId", storageId) :
                new ObjectParameter("StorageId", typeof(string));
    
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            // The two error outputs follow the inputs. Their values can be read once the call
            // returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveAuctionAdvDate", scheduleIdParameter, advDateParameter, storageIdParameter, towingIdParameter, errorLine, errorMessage);
        }
    
        /// <summary>
        /// Checks for a bidder using six strings (licence, state, passport, country, other id and
        /// agency), each sent as NULL when null.
        /// </summary>
        public virtual ObjectResult<Check_Bidder_Exists_Result> Check_Bidder_Exists(string driver_License, string dL_State, string passport_Num, string country, string other_Id, string agency)
        {
            var driver_LicenseParameter = driver_License != null ?
                new ObjectParameter("Driver_License", driver_License) :
                new ObjectParameter("Driver_License", typeof(string));
    
            var dL_StateParameter = dL_State != null ?
                new ObjectParameter("DL_State", dL_State) :
                new ObjectParameter("DL_State", typeof(string));
    
            var passport_NumParameter = passport_Num != null ?
                new ObjectParameter("Passport_Num", passport_Num) :
                new ObjectParameter("Passport_Num", typeof(string));
    
            var countryParameter = country != null ?
                new ObjectParameter("Country", country) :
                new ObjectParameter("Country", typeof(string));
    
            var other_IdParameter = other_Id != null ?
                new ObjectParameter("Other_Id", other_Id) :
                new ObjectParameter("Other_Id", typeof(string));
    
            var agencyParameter = agency != null ?
                new ObjectParameter("Agency", agency) :
                new ObjectParameter("Agency", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Check_Bidder_Exists_Result>("Check_Bidder_Exists", driver_LicenseParameter, dL_StateParameter, passport_NumParameter, countryParameter, other_IdParameter, agencyParameter);
        }
    
        /// <summary>
        /// Saves one bidder on a tow for a schedule, with bid_Amount as decimal and name and
        /// address fields as strings. errorLine and errorMessage outputs carry any failure details
        /// reported by the procedure.
        /// </summary>
        public virtual int SaveAuctionBidder(Nullable<int> schedule_Id, Nullable<int> towing_Id, string first_Name, string last_Name, string middle_Name, string city, string state, string zip, string driver_License, string phone_Number, string address, string address1, string emailAddress, Nullable<int> created_By, Nullable<decimal> bid_Amount, Nullable<int> bidder_Id, ObjectParameter errorLine, ObjectParameter errorMessage)
        {
            var schedule_IdParameter = schedule_Id.HasValue ?
                new ObjectParameter("Schedule_Id", schedule_Id) :
                new ObjectParameter("Schedule_Id", typeof(int));
    
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            var first_NameParameter = first_Name != null ?
                new ObjectParameter("First_Name", first_Name) :
                new ObjectParameter("First_Name", typeof(string));
    
            var last_NameParameter = last_Name != null ?
                new ObjectParameter("Last_Name", last_Name) :
                new ObjectParameter("Last_Name", typeof(string));
    
            var middle_NameParameter = middle_Name != null ?
                new ObjectParameter("Middle_Name", middle_Name) :
                new ObjectParameter("Middle_Name", typeof(string));
    
            var cityParameter = city != null ?
                new ObjectParameter("City", city) :
                new ObjectParameter("City", typeof(string));
    
            var stateParameter = state != null ?
                new ObjectParameter("State", state) :
                new ObjectParameter("State", typeof(string));
    
            var zipParameter = zip != null ?
                new ObjectParameter("Zip", zip) :
                new ObjectParameter("Zip", typeof(string));
    
            var driver_LicenseParameter = driver_License != null ?
                new ObjectParameter("Driver_License", driver_License) :
                new ObjectParameter("Driver_License", typeof(string));
    
            var phone_NumberParameter = phone_Number != null ?
                new ObjectParameter("Phone_Number", phone_Number) :
                new ObjectParameter("Phone_Number", typeof(string));
    
            var addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));
    
            var address1Parameter = address1 != null ?
                new ObjectParameter("Address1", address1) :
                new ObjectParameter("Address1", typeof(string));
    
            var emailAddressParameter = emailAddress != null ?
                new ObjectParameter("EmailAddress", emailAddress) :
                new ObjectParameter("EmailAddress", typeof(string));
    
            var created_ByParameter = created_By.HasValue ?
                new ObjectParameter("Created_By", created_By) :
                new ObjectParameter("Created_By", typeof(int));
    
            // bid_Amount follows the decimal pattern. A value such as 450m becomes a Decimal
            // parameter, and null becomes a Decimal-typed NULL.
            var bid_AmountParameter = bid_Amount.HasValue ?
                new ObjectParameter("Bid_Amount", bid_Amount) :
                new ObjectParameter("Bid_Amount", typeof(decimal));
    
            var bidder_IdParameter = bidder_Id.HasValue ?
                new ObjectParameter("Bidder_Id", bidder_Id) :
                new ObjectParameter("Bidder_Id", typeof(int));
    
            // The eighteen arguments end with the two error outputs. Those should be read after
            // the call before trusting the result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveAuctionBidder", schedule_IdParameter, towing_IdParameter, first_NameParameter, last_NameParameter, middle_NameParameter, cityParameter, stateParameter, zipParameter, driver_LicenseParameter, phone_NumberParameter, addressParameter, address1Parameter, emailAddressParameter, created_ByParameter, bid_AmountParameter, bidder_IdParameter, errorLine, errorMessage);
        }
    
        /// <summary>
        /// Parameterless read of revert reasons. Their ids are what Revert_Auction takes as
        /// reason_Id.
        /// </summary>
        public virtual ObjectResult<Select_RevertReason_List_Result> Select_RevertReason_List()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_RevertReason_List_Result>("Select_RevertReason_List");
        }
    
        /// <summary>
        /// Takes the auction date as a string and sends it unchanged.
        /// </summary>
        public virtual ObjectResult<GetRevertAuctionDates_Result> GetRevertAuctionDates(string auctionDate)
        {
            var auctionDateParameter = auctionDate != null ?
                new ObjectParameter("AuctionDate", auctionDate) :
                new ObjectParameter("AuctionDate", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetRevertAuctionDates_Result>("GetRevertAuctionDates", auctionDateParameter);
        }
    
        /// <summary>
        /// Sends one optional auction id. The caller-built error_Line and error_Message outputs
        /// receive the procedure's error details, and the int return is a row count.
        /// </summary>
        public virtual int SPCloseAuctionNew(Nullable<int> auction_Id, ObjectParameter error_Line, ObjectParameter error_Message)
        {
            var auction_IdParameter = auction_Id.HasValue ?
                new ObjectParameter("Auction_Id", auction_Id) :
                new ObjectParameter("Auction_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SPCloseAuctionNew", auction_IdParameter, error_Line, error_Message);
        }
    
        /// <summary>
        /// Reverts a tow's auction using ids for tow, schedule, reason, user, bidder and next
        /// schedule, plus free-text reason. The caller-built aId output receives a value after the
        /// call.
        /// </summary>
        public virtual int Revert_Auction(Nullable<int> towing_Id, Nullable<int> schedule_Id, Nullable<int> reason_Id, Nullable<int> created_By, string reason, Nullable<int> bidder_Id, Nullable<int> nextSchedule_Id, ObjectParameter aId)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            var schedule_IdParameter = schedule_Id.HasValue ?
                new ObjectParameter("Schedule_Id", schedule_Id) :
                new ObjectParameter("Schedule_Id", typeof(int));
    
            var reason_IdParameter = reason_Id.HasValue ?
                new ObjectParameter("Reason_Id", reason_Id) :
                new ObjectParameter("Reason_Id", typeof(int));
    
            var created_ByParameter = created_By.HasValue ?
                new ObjectParameter("Created_By", created_By) :
                new ObjectParameter("Created_By", typeof(int));
    
            var reasonParameter = reason != null ?
                new ObjectParameter("Reason", reason) :
                new ObjectParameter("Reason", typeof(string));
    
            var bidder_IdParameter = bidder_Id.HasValue ?
                new ObjectParameter("Bidder_Id", bidder_Id) :
                new ObjectParameter("Bidder_Id", typeof(int));
    
            var nextSchedule_IdParameter = nextSchedule_Id.HasValue ?
                new ObjectParameter("NextSchedule_Id", nextSchedule_Id) :
                new ObjectParameter("NextSchedule_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Revert_Auction", towing_IdParameter, schedule_IdParameter, reason_IdParameter, created_ByParameter, reasonParameter, bidder_IdParameter, nextSchedule_IdParameter, aId);
        }
    
        /// <summary>
        /// Moves a tow from one schedule to nextSchedule_Id. Failure details arrive through the
        /// errorLine and errorMessage outputs rather than an exception from this method.
        /// </summary>
        public virtual int Move_Vehicle(Nullable<int> towing_Id, Nullable<int> schedule_Id, Nullable<int> created_By, Nullable<int> nextSchedule_Id, ObjectParameter errorLine, ObjectParameter errorMessage)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            var schedule_IdParameter = schedule_Id.HasValue ?
                new ObjectParameter("Schedule_Id", schedule_Id) :
                new ObjectParameter("Schedule_Id", typeof(int));
    
            var created_ByParameter = created_By.HasValue ?
                new ObjectParameter("Created_By", created_By) :
                new ObjectParameter("Created_By", typeof(int));
    
            var nextSchedule_IdParameter = nextSchedule_Id.HasValue ?
                new ObjectParameter("NextSchedule_Id", nextSchedule_Id) :
                new ObjectParameter("NextSchedule_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Move_Vehicle", towing_IdParameter, schedule_IdParameter, created_ByParameter, nextSchedule_IdParameter, errorLine, errorMessage);
        }
    
        /// <summary>
        /// Parameterless read of AuctionDates entities, tracked in this context's AuctionDates set.
        /// </summary>
        public virtual ObjectResult<AuctionDates> FI_AuctionDates()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<AuctionDates>("FI_AuctionDates");
        }
    
        /// <summary>
        /// Returns AuctionSchedule entities for an optional auction id and a storageIds string.
        /// That single string is sent as is, so any list format is the caller's to supply.
        /// </summary>
        public virtual ObjectResult<AuctionSchedule> FI_Auction_Schedule(Nullable<int> auctionId, string storageIds)
        {
            var auctionIdParameter = auctionId.HasValue ?
                new ObjectParameter("AuctionId", auctionId) :
                new ObjectParameter("AuctionId", typeof(int));
    
            var storageIdsParameter = storageIds != null ?
                new ObjectParameter("StorageIds", storageIds) :
                new ObjectParameter("StorageIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<AuctionSchedule>("FI_Auction_Schedule", auctionIdParameter, storageIdsParameter);
        }
    
        /// <summary>
        /// Sends the auction date and sale number as strings and the other values as optional ints.
        /// Only a row count comes back.
        /// </summary>
        public virtual int FI_SaveAuctionSchedule(Nullable<int> auctionId, Nullable<int> towingId, string auctionDate, string saleNum, Nullable<int> userId, Nullable<int> conditionId)
        {
            var auctionIdParameter = auctionId.HasValue ?
                new ObjectParameter("AuctionId", auctionId) :
                new ObjectParameter("AuctionId", typeof(int));
    
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            var auctionDateParameter = auctionDate != null ?
                new ObjectParameter("AuctionDate", auctionDate) :
                new ObjectParameter("AuctionDate", typeof(string));
    
            var saleNumParameter = saleNum != null ?
                new ObjectParameter("SaleNum", saleNum) :
                new ObjectParameter("SaleNum", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var conditionIdParameter = conditionId.HasValue ?
                new ObjectParameter("ConditionId", conditionId) :
                new ObjectParameter("ConditionId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("FI_SaveAuctionSchedule", auctionIdParameter, towingIdParameter, auctionDateParameter, saleNumParameter, userIdParameter, conditionIdParameter);
        }
    
        /// <summary>
        /// Reads auction detail rows for an optional tow id, which is sent as NULL when absent.
        /// </summary>
        public virtual ObjectResult<Mob_Select_Towing_Auction_Details_Result> Mob_Select_Towing_Auction_Details(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_Select_Towing_Auction_Details_Result>("Mob_Select_Towing_Auction_Details", towingIdParameter);
        }
    
        public virtual ObjectResult<GetCondition_Result> GetCondition()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetCondition_Result>("GetCondition");
        }
    
        /// <summary>
        /// Logs a tow record from one optional DateTime and many strings, including GPS positions
        /// and date-times kept as text. Only a count comes back, so a stored log row is seen
        /// through the TowModuleDataLog set only when queried again.
        /// </summary>
        public virtual int SaveTowModuleDataLog(Nullable<System.DateTime> createdDate, string towModuleDataId, string towEventType, string towType, string towTruckId, string ticketNum, string violationDesc, string towEventComments, string towReason, string vIN, string licensePlate, string licensePlateState, string make, string color, string model, string year, string towFromLocation, string towFromLocationGPS, string towTruckType, string towTruckOperatorName, string towCompany, string towCompanyAddr, string towToLocation, string towToLocationGPS, string arrivalOnSceneDateTime, string departureFromSceneDateTime, string towToDateTime, string notes, string createDateTimeFromT, string result, string tCN)
        {
            var createdDateParameter = createdDate.HasValue ?
                new ObjectParameter("CreatedDate", createdDate) :
                new ObjectParameter("CreatedDate", typeof(System.DateTime));
    
            var towModuleDataIdParameter = towModuleDataId != null ?
                new ObjectParameter("TowModuleDataId", towModuleDataId) :
                new ObjectParameter("TowModuleDataId", typeof(string));
    
            var towEventTypeParameter = towEventType != null ?
                new ObjectParameter("TowEventType", towEventType) :
                new ObjectParameter("TowEventType", typeof(string));
    
            var towTypeParameter = towType != null ?
                new ObjectParameter("TowType", towType) :
                new ObjectParameter("TowType", typeof(string));
    
            var towTruckIdParameter = towTruckId != null ?
                new ObjectParameter("TowTruckId", towTruckId) :
                new ObjectParameter("TowTruckId", typeof(string));
    
            var ticketNumParameter = ticketNum != null ?
                new ObjectParameter("TicketNum", ticketNum) :
                new ObjectParameter("TicketNum", typeof(string));
    
            var violationDescParameter = violationDesc != null ?
                new ObjectParameter("ViolationDesc", violationDesc) :
                new ObjectParameter("ViolationDesc", typeof(string));
    
            var towEventCommentsParameter = towEventComments != null ?
                new ObjectParameter("TowEventComments", towEventComments) :
                new ObjectParameter("TowEventComments", typeof(string));
    
            var towReasonParameter = towReason != null ?
                new ObjectParameter("TowReason", towReason) :
                new ObjectParameter("TowReason", typeof(string));
    
            var vINParameter = vIN != null ?
                new ObjectParameter("VIN", vIN) :
                new ObjectParameter("VIN", typeof(string));
    
            var licensePlateParameter = licensePlate != null ?
                new ObjectParameter("LicensePlate", licensePlate) :
                new ObjectParameter("LicensePlate", typeof(string));
    
            var licensePlateStateParameter = licensePlateState != null ?
                new ObjectParameter("LicensePlateState", licensePlateState) :
                new ObjectParameter("LicensePlateState", typeof(string));
    
            var makeParameter = make != null ?
                new ObjectParameter("Make", make) :
                new ObjectParameter("Make", typeof(string));
    
            var colorParameter = color != null ?
                new ObjectParameter("Color", color) :
                new ObjectParameter("Color", typeof(string));
    
            var modelParameter = model != null ?
                new ObjectParameter("Model", model) :
                new ObjectParameter("Model", typeof(string));
    
            var yearParameter = year != null ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(string));
    
            var towFromLocationParameter = towFromLocation != null ?
                new ObjectParameter("TowFromLocation", towFromLocation) :
                new ObjectParameter("TowFromLocation", typeof(string));
    
            var towFromLocationGPSParameter = towFromLocationGPS != null ?
                new ObjectParameter("TowFromLocationGPS", towFromLocationGPS) :
                new ObjectParameter("TowFromLocationGPS", typeof(string));
    
            var towTruckTypeParameter = towTruckType != null ?
                new ObjectParameter("TowTruckType", towTruckType) :
                new ObjectParameter("TowTruckType", typeof(string));
    
            var towTruckOperatorNameParameter = towTruckOperatorName != null ?
                new ObjectParameter("TowTruckOperatorName", towTruckOperatorName) :
                new ObjectParameter("TowTruckOperatorName", typeof(string));
    
            var towCompanyParameter = towCompany != null ?
                new ObjectParameter("TowCompany", towCompany) :
                new ObjectParameter("TowCompany", typeof(string));
    
            var towCompanyAddrParameter = towCompanyAddr != null ?
                new ObjectParameter("TowCompanyAddr", towCompanyAddr) :
                new ObjectParameter("TowCompanyAddr", typeof(string));
    
            var towToLocationParameter = towToLocation != null ?
                new ObjectParameter("TowToLocation", towToLocation) :
                new ObjectParameter("TowToLocation", typeof(string));
    
            var towToLocationGPSParameter = towToLocationGPS != null ?
                new ObjectParameter("TowToLocationGPS", towToLocationGPS) :
                new ObjectParameter("TowToLocationGPS", typeof(string));
    
            var arrivalOnSceneDateTimeParameter = arrivalOnSceneDateTime != null ?
                new ObjectParameter("ArrivalOnSceneDateTime", arrivalOnSceneDateTime) :
                new ObjectParameter("ArrivalOnSceneDateTime", typeof(string));
    
            var departureFromSceneDateTimeParameter = departureFromSceneDateTime != null ?
                new ObjectParameter("DepartureFromSceneDateTime", departureFromSceneDateTime) :
                new ObjectParameter("DepartureFromSceneDateTime", typeof(string));
    
            var towToDateTimeParameter = towToDateTime != null ?
                new ObjectParameter("TowToDateTime", towToDateTime) :
                new ObjectParameter("TowToDateTime", typeof(string));
    
            var notesParameter = notes != null ?
                new ObjectParameter("Notes", notes) :
                new ObjectParameter("Notes", typeof(string));
    
            var createDateTimeFromTParameter = createDateTimeFromT != null ?
                new ObjectParameter("CreateDateTimeFromT", createDateTimeFromT) :
                new ObjectParameter("CreateDateTimeFromT", typeof(string));
    
            var resultParameter = result != null ?
                new ObjectParameter("Result", result) :
                new ObjectParameter("Result", typeof(string));
    
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));
    
            // Thirty-one parameters are sent, in the order built above, with no output parameter.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveTowModuleDataLog", createdDateParameter, towModuleDataIdParameter, towEventTypeParameter, towTypeParameter, towTruckIdParameter, ticketNumParameter, violationDescParameter, towEventCommentsParameter, towReasonParameter, vINParameter, licensePlateParameter, licensePlateStateParameter, makeParameter, colorParameter, modelParameter, yearParameter, towFromLocationParameter, towFromLocationGPSParameter, towTruckTypeParameter, towTruckOperatorNameParameter, towCompanyParameter, towCompanyAddrParameter, towToLocationParameter, towToLocationGPSParameter, arrivalOnSceneDateTimeParameter, departureFromSceneDateTimeParameter, towToDateTimeParameter, notesParameter, createDateTimeFromTParameter, resultParameter, tCNParameter);
        }
    
        /// <summary>
        /// Sends isActive as an optional bool, so null is sent as NULL rather than as false. Rows
        /// are Load_Wrecker_Result.
        /// </summary>
        public virtual ObjectResult<Load_Wrecker_Result> FI_Load_Wrecker(Nullable<bool> isActive)
        {
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Load_Wrecker_Result>("FI_Load_Wrecker", isActiveParameter);
        }
    
        /// <summary>
        /// Same result type and parameter as FI_Load_Wrecker but a different function import, so
        /// changing one does not change the other.
        /// </summary>
        public virtual ObjectResult<Load_Wrecker_Result> Load_Wrecker(Nullable<bool> isActive)
        {
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Load_Wrecker_Result>("Load_Wrecker", isActiveParameter);
        }
    
        /// <summary>
        /// Shares the leading inputs of FI_SaveDispatch up to wreckerUnitId, then adds towModuleId.
        /// It has only the single aId output, so callers get no towing id or new tCN back from it.
        /// </summary>
        public virtual int SP_TowModule_Save_Dispatch(Nullable<int> dispatch_Id, Nullable<int> wrecker_Id, string operater_Name, Nullable<int> tow_Reason_Id, Nullable<int> special_Event_Id, string tag_No, Nullable<int> license_State, string vin_Num, Nullable<int> year, Nullable<int> make, Nullable<int> model, Nullable<int> color, Nullable<int> damage_Notified, string tow_From, string tow_To, Nullable<int> storage_Lot_Id, Nullable<System.DateTime> dispatch_Arrival_Date_Time, Nullable<System.DateTime> dispatch_Depart_Date_Time, Nullable<int> delete_Flag, Nullable<int> created_By, Nullable<int> modified_By, Nullable<System.DateTime> delivery_Arrival_Date_Time, Nullable<System.DateTime> delivery_Depart_Date_Time, Nullable<int> dispatch_Type_Id, string tow_Type, Nullable<int> unit_Id, Nullable<int> crane_Type_Id, Nullable<int> rotationalType, string other_Event, string violation_Info, string comments, string towed_To_Location, Nullable<int> state_Id, string tCN, Nullable<int> crane_Operater_Id, string ticketNumber, Nullable<int> wreckerUnitId, Nullable<int> towModuleId, ObjectParameter aId)
        {
            var dispatch_IdParameter = dispatch_Id.HasValue ?
                new ObjectParameter("Dispatch_Id", dispatch_Id) :
                new ObjectParameter("Dispatch_Id", typeof(int));
    
            var wrecker_IdParameter = wrecker_Id.HasValue ?
                new ObjectParameter("Wrecker_Id", wrecker_Id) :
                new ObjectParameter("Wrecker_Id", typeof(int));
    
            var operater_NameParameter = operater_Name != null ?
                new ObjectParameter("Operater_Name", operater_Name) :
                new ObjectParameter("Operater_Name", typeof(string));
    
            var tow_Reason_IdParameter = tow_Reason_Id.HasValue ?
                new ObjectParameter("Tow_Reason_Id", tow_Reason_Id) :
                new ObjectParameter("Tow_Reason_Id", typeof(int));
    
            var special_Event_IdParameter = special_Event_Id.HasValue ?
                new ObjectParameter("Special_Event_Id", special_Event_Id) :
                new ObjectParameter("Special_Event_Id", typeof(int));
    
            var tag_NoParameter = tag_No != null ?
                new ObjectParameter("Tag_No", tag_No) :
                new ObjectParameter("Tag_No", typeof(string));
    
            var license_StateParameter = license_State.HasValue ?
                new ObjectParameter("License_State", license_State) :
                new ObjectParameter("License_State", typeof(int));
    
            var vin_NumParameter = vin_Num != null ?
                new ObjectParameter("Vin_Num", vin_Num) :
                new ObjectParameter("Vin_Num", typeof(string));
    
            var yearParameter = year.HasValue ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(int));
    
            var makeParameter = make.HasValue ?
                new ObjectParameter("Make", make) :
                new ObjectParameter("Make", typeof(int));
    
            var modelParameter = model.HasValue ?
                new ObjectParameter("Model", model) :
                new ObjectParameter("Model", typeof(int));
    
            var colorParameter = color.HasValue ?
                new ObjectParameter("Color", color) :
                new ObjectParameter("Color", typeof(int));
    
            var damage_NotifiedParameter = damage_Notified.HasValue ?
                new ObjectParameter("Damage_Notified", damage_Notified) :
                new ObjectParameter("Damage_Notified", typeof(int));
    
            var tow_FromParameter = tow_From != null ?
                new ObjectParameter("Tow_From", tow_From) :
                new ObjectParameter("Tow_From", typeof(string));
    
            var tow_ToParameter = tow_To != null ?
                new ObjectParameter("Tow_To", tow_To) :
                new ObjectParameter("Tow_To", typeof(string));
    
            var storage_Lot_IdParameter = storage_Lot_Id.HasValue ?
                new ObjectParameter("Storage_Lot_Id", storage_Lot_Id) :
                new ObjectParameter("Storage_Lot_Id", typeof(int));
    
            var dispatch_Arrival_Date_TimeParameter = dispatch_Arrival_Date_Time.HasValue ?
                new ObjectParameter("Dispatch_Arrival_Date_Time", dispatch_Arrival_Date_Time) :
                new ObjectParameter("Dispatch_Arrival_Date_Time", typeof(System.DateTime));
    
            var dispatch_Depart_Date_TimeParameter = dispatch_Depart_Date_Time.HasValue ?
                new ObjectParameter("Dispatch_Depart_Date_Time", dispatch_Depart_Date_Time) :
                new ObjectParameter("Dispatch_Depart_Date_Time", typeof(System.DateTime));
    
            var delete_FlagParameter = delete_Flag.HasValue ?
                new ObjectParameter("Delete_Flag", delete_Flag) :
                new ObjectParameter("Delete_Flag", typeof(int));
    
            var created_ByParameter = created_By.HasValue ?
                new ObjectParameter("Created_By", created_By) :
                new ObjectParameter("Created_By", typeof(int));
    
            var modified_ByParameter = modified_By.HasValue ?
                new ObjectParameter("Modified_By", modified_By) :
                new ObjectParameter("Modified_By", typeof(int));
    
            var delivery_Arrival_Date_TimeParameter = delivery_Arrival_Date_Time.HasValue ?
                new ObjectParameter("Delivery_Arrival_Date_Time", delivery_Arrival_Date_Time) :
                new ObjectParameter("Delivery_Arrival_Date_Time", typeof(System.DateTime));
    
            var delivery_Depart_Date_TimeParameter = delivery_Depart_Date_Time.HasValue ?
                new ObjectParameter("Delivery_Depart_Date_Time", delivery_Depart_Date_Time) :
                new ObjectParameter("Delivery_Depart_Date_Time", typeof(System.DateTime));
    
            var dispatch_Type_IdParameter = dispatch_Type_Id.HasValue ?
                new ObjectParameter("Dispatch_Type_Id", dispatch_Type_Id) :
                new ObjectParameter("Dispatch_Type_Id", typeof(int));
    
            var tow_TypeParameter = tow_Type != null ?
                new ObjectParameter("Tow_Type", tow_Type) :
                new ObjectParameter("Tow_Type", typeof(string));
    
            var unit_IdParameter = unit_Id.HasValue ?
                new ObjectParameter("Unit_Id", unit_Id) :
                new ObjectParameter("Unit_Id", typeof(int));
    
            var crane_Type_IdParameter = crane_Type_Id.HasValue ?
                new ObjectParameter("Crane_Type_Id", crane_Type_Id) :
                new ObjectParameter("Crane_Type_Id", typeof(int));
    
            var rotationalTypeParameter = rotationalType.HasValue ?
                new ObjectParameter("RotationalType", rotationalType) :
                new ObjectParameter("RotationalType", typeof(int));
    
            var other_EventParameter = other_Event != null ?
                new ObjectParameter("Other_Event", other_Event) :
                new ObjectParameter("Other_Event", typeof(string));
    
            var violation_InfoParameter = violation_Info != null ?
                new ObjectParameter("Violation_Info", violation_Info) :
                new ObjectParameter("Violation_Info", typeof(string));
    
            var commentsParameter = comments != null ?
                new ObjectParameter("Comments", comments) :
                new ObjectParameter("Comments", typeof(string));
    
            var towed_To_LocationParameter = towed_To_Location != null ?
                new ObjectParameter("Towed_To_Location", towed_To_Location) :
                new ObjectParameter("Towed_To_Location", typeof(string));
    
            var state_IdParameter = state_Id.HasValue ?
                new ObjectParameter("State_Id", state_Id) :
                new ObjectParameter("State_Id", typeof(int));
    
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));
    
            var crane_Operater_IdParameter = crane_Operater_Id.HasValue ?
                new ObjectParameter("Crane_Operater_Id", crane_Operater_Id) :
                new ObjectParameter("Crane_Operater_Id", typeof(int));
    
            var ticketNumberParameter = ticketNumber != null ?
                new ObjectParameter("TicketNumber", ticketNumber) :
                new ObjectParameter("TicketNumber", typeof(string));
    
            var wreckerUnitIdParameter = wreckerUnitId.HasValue ?
                new ObjectParameter("WreckerUnitId", wreckerUnitId) :
                new ObjectParameter("WreckerUnitId", typeof(int));
    
            // towModuleId is the only input this method has beyond FI_SaveDispatch's shared
            // leading set.
            var towModuleIdParameter = towModuleId.HasValue ?
                new ObjectParameter("TowModuleId", towModuleId) :
                new ObjectParameter("TowModuleId", typeof(int));
    
            // aId is the only output, appended last. Its value can be read once the call returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SP_TowModule_Save_Dispatch", dispatch_IdParameter, wrecker_IdParameter, operater_NameParameter, tow_Reason_IdParameter, special_Event_IdParameter, tag_NoParameter, license_StateParameter, vin_NumParameter, yearParameter, makeParameter, modelParameter, colorParameter, damage_NotifiedParameter, tow_FromParameter, tow_ToParameter, storage_Lot_IdParameter, dispatch_Arrival_Date_TimeParameter, dispatch_Depart_Date_TimeParameter, delete_FlagParameter, created_ByParameter, modified_ByParameter, delivery_Arrival_Date_TimeParameter, delivery_Depart_Date_TimeParameter, dispatch_Type_IdParameter, tow_TypeParameter, unit_IdParameter, crane_Type_IdParameter, rotationalTypeParameter, other_EventParameter, violation_InfoParameter, commentsParameter, towed_To_LocationParameter, state_IdParameter, tCNParameter, crane_Operater_IdParameter, ticketNumberParameter, wreckerUnitIdParameter, towModuleIdParameter, aId);
        }
    
        /// <summary>
        /// Sends eleven strings, with date and time as separate text values. The caller-built aId
        /// output is filled after the call.
        /// </summary>
        public virtual int SaveAgencyCommunications(string agencyGuid, string communicationType, string communicationDate, string communicationTime, string receivedBy, string comment, string actionTaken, string communicationStatus, string createdBy, string subject, string screen, ObjectParameter aId)
        {
            var agencyGuidParameter = agencyGuid != null ?
                new ObjectParameter("AgencyGuid", agencyGuid) :
                new ObjectParameter("AgencyGuid", typeof(string));
    
            var communicationTypeParameter = communicationType != null ?
                new ObjectParameter("CommunicationType", communicationType) :
                new ObjectParameter("CommunicationType", typeof(string));
    
            var communicationDateParameter = communicationDate != null ?
                new ObjectParameter("CommunicationDate", communicationDate) :
                new ObjectParameter("CommunicationDate", typeof(string));
    
            var communicationTimeParameter = communicationTime != null ?
                new ObjectParameter("CommunicationTime", communicationTime) :
                new ObjectParameter("CommunicationTime", typeof(string));
    
            var receivedByParameter = receivedBy != null ?
                new ObjectParameter("ReceivedBy", receivedBy) :
                new ObjectParameter("ReceivedBy", typeof(string));
    
            var commentParameter = comment != null ?
                new ObjectParameter("Comment", comment) :
                new ObjectParameter("Comment", typeof(string));
    
            var actionTakenParameter = actionTaken != null ?
                new ObjectParameter("ActionTaken", actionTaken) :
                new ObjectParameter("ActionTaken", typeof(string));
    
            var communicationStatusParameter = communicationStatus != null ?
                new ObjectParameter("CommunicationStatus", communicationStatus) :
                new ObjectParameter("CommunicationStatus", typeof(string));
    
            var createdByParameter = createdBy != null ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(string));
    
            var subjectParameter = subject != null ?
                new ObjectParameter("Subject", subject) :
                new ObjectParameter("Subject", typeof(string));
    
            var screenParameter = screen != null ?
                new ObjectParameter("Screen", screen) :
                new ObjectParameter("Screen", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveAgencyCommunications", agencyGuidParameter, communicationTypeParameter, communicationDateParameter, communicationTimeParameter, receivedByParameter, commentParameter, actionTakenParameter, communicationStatusParameter, createdByParameter, subjectParameter, screenParameter, aId);
        }
    
        /// <summary>
        /// complaintId is an input and complaintIdOut is a separate caller-built output, so the id
        /// the procedure reports back must be read from complaintIdOut.
        /// </summary>
        public virtual int SaveComplaint(Nullable<int> complaintId, Nullable<int> complaint_Type_Id, string name, string email, string phone, string complaintDate, string description, ObjectParameter complaintIdOut)
        {
            var complaintIdParameter = complaintId.HasValue ?
                new ObjectParameter("ComplaintId", complaintId) :
                new ObjectParameter("ComplaintId", typeof(int));
    
            var complaint_Type_IdParameter = complaint_Type_Id.HasValue ?
                new ObjectParameter("Complaint_Type_Id", complaint_Type_Id) :
                new ObjectParameter("Complaint_Type_Id", typeof(int));
    
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            var emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));
    
            var phoneParameter = phone != null ?
                new ObjectParameter("Phone", phone) :
                new ObjectParameter("Phone", typeof(string));
    
            var complaintDateParameter = complaintDate != null ?
                new ObjectParameter("ComplaintDate", complaintDate) :
                new ObjectParameter("ComplaintDate", typeof(string));
    
            var descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SaveComplaint", complaintIdParameter, complaint_Type_IdParameter, nameParameter, emailParameter, phoneParameter, complaintDateParameter, descriptionParameter, complaintIdOut);
        }
    
        /// <summary>
        /// Takes zone id and wrecker type as optional ints, both sent as NULL when absent.
        /// </summary>
        public virtual ObjectResult<GetEffectivedates_Result> GetEffectivedates(Nullable<int> zoneId, Nullable<int> wreckerType)
        {
            var zoneIdParameter = zoneId.HasValue ?
                new ObjectParameter("ZoneId", zoneId) :
                new ObjectParameter("ZoneId", typeof(int));
    
            var wreckerTypeParameter = wreckerType.HasValue ?
                new ObjectParameter("WreckerType", wreckerType) :
                new ObjectParameter("WreckerType", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetEffectivedates_Result>("GetEffectivedates", zoneIdParameter, wreckerTypeParameter);
        }
    
        /// <summary>
        /// wreckerType is a string here, although GetEffectivedates takes it as an int. Returns
        /// WreckerRotations entities for optional zone, rRId and mode values.
        /// </summary>
        public virtual ObjectResult<WreckerRotations> GetWreckerRotation1(string wreckerType, Nullable<int> zoneId, Nullable<int> rRId, Nullable<int> mode)
        {
            var wreckerTypeParameter = wreckerType != null ?
                new ObjectParameter("WreckerType", wreckerType) :
                new ObjectParameter("WreckerType", typeof(string));
    
            var zoneIdParameter = zoneId.HasValue ?
                new ObjectParameter("ZoneId", zoneId) :
                new ObjectParameter("ZoneId", typeof(int));
    
            var rRIdParameter = rRId.HasValue ?
                new ObjectParameter("RRId", rRId) :
                new ObjectParameter("RRId", typeof(int));
    
            var modeParameter = mode.HasValue ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<WreckerRotations>("GetWreckerRotation1", wreckerTypeParameter, zoneIdParameter, rRIdParameter, modeParameter);
        }
    
        /// <summary>
        /// Parameterless read of zones. The rows can be enumerated once only.
        /// </summary>
        public virtual ObjectResult<GetZones_Result> GetZones()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetZones_Result>("GetZones");
        }
    
        /// <summary>
        /// Returns rows for a user and a page id. Both are optional ints and are sent as NULL when
        /// absent.
        /// </summary>
        public virtual ObjectResult<Select_control_data_ByRole_Result> Select_control_data_ByRole(Nullable<int> userId, Nullable<int> pageId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var pageIdParameter = pageId.HasValue ?
                new ObjectParameter("PageId", pageId) :
                new ObjectParameter("PageId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_control_data_ByRole_Result>("Select_control_data_ByRole", userIdParameter, pageIdParameter);
        }
    
        /// <summary>
        /// Reads notification rows for an optional user id, which is sent as NULL when absent.
        /// </summary>
        public virtual ObjectResult<SelectRequestNotification_Result> SelectRequestNotification(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SelectRequestNotification_Result>("SelectRequestNotification", userIdParameter);
        }
    
        /// <summary>
        /// The parameter name RequestDetaiId is spelled as the import defines it and must stay that
        /// way. The int result is a row count.
        /// </summary>
        public virtual int UpdateRequestNotification(Nullable<int> requestDetaiId, Nullable<int> userId)
        {
            var requestDetaiIdParameter = requestDetaiId.HasValue ?
                new ObjectParameter("RequestDetaiId", requestDetaiId) :
                new ObjectParameter("RequestDetaiId", typeof(int));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateRequestNotification", requestDetaiIdParameter, userIdParameter);
        }
    
        /// <summary>
        /// Takes the same two parameters as UpdateRequestNotification but runs a different import.
        /// </summary>
        public virtual int UpdateNotesNotification(Nullable<int> requestDetaiId, Nullable<int> userId)
        {
            var requestDetaiIdParameter = requestDetaiId.HasValue ?
                new ObjectParameter("RequestDetaiId", requestDetaiId) :
                new ObjectParameter("RequestDetaiId", typeof(int));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateNotesNotification", requestDetaiIdParameter, userIdParameter);
        }
    
        /// <summary>
        /// Saves a wrecker record from strings with int ids, where the expiry months and years are
        /// strings and state is an int. The caller-built wid output receives the id after the call.
        /// </summary>
        public virtual int FI_Save_Wrecker(Nullable<int> wrecker_Id, string wrecker_Name, string aSL_Num, string aSL_Expiry_Month, string aSL_Expiry_Year, string tDLR, string tDLR_Expiry_Month, string tDLR_Expiry_Year, string address1, string address2, string city, Nullable<int> state, string zip, string telephone, string fax, string contact_Name, string contact_Phone, string email, string website, Nullable<int> created_By, Nullable<int> modified_By, Nullable<bool> is_Deleted, string code, Nullable<int> numberofUnits, ObjectParameter wid)
        {
            var wrecker_IdParameter = wrecker_Id.HasValue ?
                new ObjectParameter("Wrecker_Id", wrecker_Id) :
                new ObjectParameter("Wrecker_Id", typeof(int));
    
            var wrecker_NameParameter = wrecker_Name != null ?
                new ObjectParameter("Wrecker_Name", wrecker_Name) :
                new ObjectParameter("Wrecker_Name", typeof(string));
    
            var aSL_NumParameter = aSL_Num != null ?
                new ObjectParameter("ASL_Num", aSL_Num) :
                new ObjectParameter("ASL_Num", typeof(string));
    
            var aSL_Expiry_MonthParameter = aSL_Expiry_Month != null ?
                new ObjectParameter("ASL_Expiry_Month", aSL_Expiry_Month) :
                new ObjectParameter("ASL_Expiry_Month", typeof(string));
    
            var aSL_Expiry_YearParameter = aSL_Expiry_Year != null ?
                new ObjectParameter("ASL_Expiry_Year", aSL_Expiry_Year) :
                new ObjectParameter("ASL_Expiry_Year", typeof(string));
    
            var tDLRParameter = tDLR != null ?
                new ObjectParameter("TDLR", tDLR) :
                new ObjectParameter("TDLR", typeof(string));
    
            var tDLR_Expiry_MonthParameter = tDLR_Expiry_Month != null ?
                new ObjectParameter("TDLR_Expiry_Month", tDLR_Expiry_Month) :
                new ObjectParameter("TDLR_Expiry_Month", typeof(string));
    
            var tDLR_Expiry_YearParameter = tDLR_Expiry_Year != null ?
                new ObjectParameter("TDLR_Expiry_Year", tDLR_Expiry_Year) :
                new ObjectParameter("TDLR_Expiry_Year", typeof(string));
    
            var address1Parameter = address1 != null ?
                new ObjectParameter("Address1", address1) :
                new ObjectParameter("Address1", typeof(string));
    
            var address2Parameter = address2 != null ?
                new ObjectParameter("Address2", address2) :
                new ObjectParameter("Address2", typeof(string));
    
            var cityParameter = city != null ?
                new ObjectParameter("City", city) :
                new ObjectParameter("City", typeof(string));
    
            // state is an int id here, while the name-based save methods send state as text.
            var stateParameter = state.HasValue ?
                new ObjectParameter("State", state) :
                new ObjectParameter("State", typeof(int));
    
            var zipParameter = zip != null ?
                new ObjectParameter("Zip", zip) :
                new ObjectParameter("Zip", typeof(string));
    
            var telephoneParameter = telephone != null ?
                new ObjectParameter("Telephone", telephone) :
                new ObjectParameter("Telephone", typeof(string));
    
            var faxParameter = fax != null ?
                new ObjectParameter("Fax", fax) :
                new ObjectParameter("Fax", typeof(string));
    
            var contact_NameParameter = contact_Name != null ?
                new ObjectParameter("Contact_Name", contact_Name) :
                new ObjectParameter("Contact_Name", typeof(string));
    
            var contact_PhoneParameter = contact_Phone != null ?
                new ObjectParameter("Contact_Phone", contact_Phone) :
                new ObjectParameter("Contact_Phone", typeof(string));
    
            var emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));
    
            var websiteParameter = website != null ?
                new ObjectParameter("Website", website) :
                new ObjectParameter("Website", typeof(string));
    
            var created_ByParameter = created_By.HasValue ?
                new ObjectParameter("Created_By", created_By) :
                new ObjectParameter("Created_By", typeof(int));
    
            var modified_ByParameter = modified_By.HasValue ?
                new ObjectParameter("Modified_By", modified_By) :
                new ObjectParameter("Modified_By", typeof(int));
    
            var is_DeletedParameter = is_Deleted.HasValue ?
                new ObjectParameter("Is_Deleted", is_Deleted) :
                new ObjectParameter("Is_Deleted", typeof(bool));
    
            var codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));
    
            var numberofUnitsParameter = numberofUnits.HasValue ?
                new ObjectParameter("NumberofUnits", numberofUnits) :
                new ObjectParameter("NumberofUnits", typeof(int));
    
            // The twenty-four inputs are followed by the wid output, which is readable once the
            // call returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("FI_Save_Wrecker", wrecker_IdParameter, wrecker_NameParameter, aSL_NumParameter, aSL_Expiry_MonthParameter, aSL_Expiry_YearParameter, tDLRParameter, tDLR_Expiry_MonthParameter, tDLR_Expiry_YearParameter, address1Parameter, address2Parameter, cityParameter, stateParameter, zipParameter, telephoneParameter, faxParameter, contact_NameParameter, contact_PhoneParameter, emailParameter, websiteParameter, created_ByParameter, modified_ByParameter, is_DeletedParameter, codeParameter, numberofUnitsParameter, wid);
        }
    
        /// <summary>
        /// Returns Load_Wrecker_Result rows filtered by an optional user id, the same row type as
        /// FI_Load_Wrecker and Load_Wrecker.
        /// </summary>
        public virtual ObjectResult<Load_Wrecker_Result> FI_Wreckers(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Load_Wrecker_Result>("FI_Wreckers", userIdParameter);
        }
    
        /// <summary>
        /// Parameterless summary read. It and the summaries below each run their own procedure per
        /// call and return rows that can be enumerated once.
        /// </summary>
        public virtual ObjectResult<GetDispatchSummary_Result> GetDispatchSummary()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDispatchSummary_Result>("GetDispatchSummary");
        }
    
        /// <summary>
        /// Parameterless towing summary. The 1 in its name and its result type are used exactly as
        /// the import defines them.
        /// </summary>
        public virtual ObjectResult<GetTowingSummary1_Result> GetTowingSummary1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTowingSummary1_Result>("GetTowingSummary1");
        }
    
        /// <summary>
        /// Parameterless released summary, typed as GetReleasedSummary1_Result.
        /// </summary>
        public virtual ObjectResult<GetReleasedSummary1_Result> GetReleasedSummary1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReleasedSummary1_Result>("GetReleasedSummary1");
        }
    
        /// <summary>
        /// Parameterless month-wise dispatch summary. Any period grouping happens inside the
        /// procedure.
        /// </summary>
        public virtual ObjectResult<GetDispatchSummaryMonthWise_Result> GetDispatchSummaryMonthWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDispatchSummaryMonthWise_Result>("GetDispatchSummaryMonthWise");
        }
    
        /// <summary>
        /// Parameterless recent-year dispatch summary, so no year can be chosen by the caller.
        /// </summary>
        public virtual ObjectResult<GetDispatchSummaryRecentYear1_Result> GetDispatchSummaryRecentYear1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDispatchSummaryRecentYear1_Result>("GetDispatchSummaryRecentYear1");
        }
    
        /// <summary>
        /// Parameterless dispatch summary grouped by tow reason inside the procedure.
        /// </summary>
        public virtual ObjectResult<GetDispatchSummaryTowReasonWise_Result> GetDispatchSummaryTowReasonWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetDispatchSummaryTowReasonWise_Result>("GetDispatchSummaryTowReasonWise");
        }
    
        /// <summary>
        /// Parameterless month-wise released summary, typed as GetReleasedSummaryMonthWise_Result.
        /// </summary>
        public virtual ObjectResult<GetReleasedSummaryMonthWise_Result> GetReleasedSummaryMonthWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReleasedSummaryMonthWise_Result>("GetReleasedSummaryMonthWise");
        }
    
        /// <summary>
        /// Parameterless recent-year released summary with no caller-supplied range.
        /// </summary>
        public virtual ObjectResult<GetReleasedSummaryRecentYear_Result> GetReleasedSummaryRecentYear()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReleasedSummaryRecentYear_Result>("GetReleasedSummaryRecentYear");
        }
    
        /// <summary>
        /// Parameterless released summary grouped by tow reason inside the procedure.
        /// </summary>
        public virtual ObjectResult<GetReleasedSummaryTowReasonWise_Result> GetReleasedSummaryTowReasonWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReleasedSummaryTowReasonWise_Result>("GetReleasedSummaryTowReasonWise");
        }
    
        /// <summary>
        /// Parameterless month-wise received summary, typed as GetReceivedSummaryMonthWise_Result.
        /// </summary>
        public virtual ObjectResult<GetReceivedSummaryMonthWise_Result> GetReceivedSummaryMonthWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReceivedSummaryMonthWise_Result>("GetReceivedSummaryMonthWise");
        }
    
        /// <summary>
        /// Parameterless recent-year received summary with no caller-supplied range.
        /// </summary>
        public virtual ObjectResult<GetReceivedSummaryRecentYear_Result> GetReceivedSummaryRecentYear()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReceivedSummaryRecentYear_Result>("GetReceivedSummaryRecentYear");
        }
    
        /// <summary>
        /// Parameterless received summary grouped by tow reason inside the procedure.
        /// </summary>
        public virtual ObjectResult<GetReceivedSummaryTowReasonWise_Result> GetReceivedSummaryTowReasonWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReceivedSummaryTowReasonWise_Result>("GetReceivedSummaryTowReasonWise");
        }
    
        /// <summary>
        /// Parameterless received summary grouped by section inside the procedure.
        /// </summary>
        public virtual ObjectResult<GetReceivedSummarySectionWise_Result> GetReceivedSummarySectionWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetReceivedSummarySectionWise_Result>("GetReceivedSummarySectionWise");
        }
    
        /// <summary>
        /// Parameterless month-wise fees summary, typed as GetFeesSummaryMonthWise_Result.
        /// </summary>
        public virtual ObjectResult<GetFeesSummaryMonthWise_Result> GetFeesSummaryMonthWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetFeesSummaryMonthWise_Result>("GetFeesSummaryMonthWise");
        }
    
        /// <summary>
        /// Parameterless recent-year fees summary with no caller-supplied range.
        /// </summary>
        public virtual ObjectResult<GetFeesSummaryRecentYear_Result> GetFeesSummaryRecentYear()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetFeesSummaryRecentYear_Result>("GetFeesSummaryRecentYear");
        }
    
        /// <summary>
        /// Parameterless fees summary grouped by fee type inside the procedure.
        /// </summary>
        public virtual ObjectResult<GetFeesSummaryFeeTypeWise_Result> GetFeesSummaryFeeTypeWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetFeesSummaryFeeTypeWise_Result>("GetFeesSummaryFeeTypeWise");
        }
    
        /// <summary>
        /// Parameterless auction fees summary, typed as GetAuctionFeesSummary1_Result.
        /// </summary>
        public virtual ObjectResult<GetAuctionFeesSummary1_Result> GetAuctionFeesSummary1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAuctionFeesSummary1_Result>("GetAuctionFeesSummary1");
        }
    
        /// <summary>
        /// Parameterless month-wise auctioned summary with no caller-supplied range.
        /// </summary>
        public virtual ObjectResult<GetAuctionedSummaryMonthWise_Result> GetAuctionedSummaryMonthWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAuctionedSummaryMonthWise_Result>("GetAuctionedSummaryMonthWise");
        }
    
        /// <summary>
        /// Parameterless recent-year auctioned summary, typed as
        /// GetAuctionedSummaryRecentYear_Result.
        /// </summary>
        public virtual ObjectResult<GetAuctionedSummaryRecentYear_Result> GetAuctionedSummaryRecentYear()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAuctionedSummaryRecentYear_Result>("GetAuctionedSummaryRecentYear");
        }
    
        /// <summary>
        /// Parameterless auctioned summary grouped by tow reason inside the procedure. Like every
        /// method here, it returns an ObjectResult that holds an open reader until it is enumerated
        /// or disposed.
        /// </summary>
        public virtual ObjectResult<GetAuctionedSummaryTowReasonWise_Result> GetAuctionedSummaryTowReasonWise()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAuctionedSummaryTowReasonWise_Result>("GetAuctionedSummaryTowReasonWise");
        }
    }
}
