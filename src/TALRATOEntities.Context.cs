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
        /// Model building is disabled here, so adding or renaming an entity must be done in the
        /// mapping model as well as on these properties.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // This override always throws, so the model comes only from the mapping metadata named
            // in the connection string. If the context is built against a plain connection string,
            // construction fails here instead of inferring a model from the entity classes.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Several of these sets share entity types with the function results below. Rows returned
        /// by the procedures are tracked in the same context unless a NoTracking MergeOption is
        /// passed.
        /// </summary>
        public DbSet<SearchTows> SearchTows { get; set; }
        public DbSet<TowDetail> TowDetails { get; set; }
        public DbSet<Make> Make { get; set; }
        public DbSet<Color> Color { get; set; }
        public DbSet<StorageLot> StorageLots { get; set; }
        public DbSet<StorageSection> StorageSections { get; set; }
        public DbSet<SectionRow> SectionRows { get; set; }
        public DbSet<RowSpace> RowSpaces { get; set; }
        /// <summary>
        /// Users1 exposes the Users entity type. The separate Users property below exposes the User
        /// type, so the two names cannot be swapped.
        /// </summary>
        public DbSet<Users> Users1 { get; set; }
        public DbSet<ReleaseTows> ReleaseTows { get; set; }
        public DbSet<CurrentStorageLocation> CurrentStorageLocations { get; set; }
        public DbSet<TowLocation> TowLocations { get; set; }
        public DbSet<AuctionDates> AuctionDates { get; set; }
        public DbSet<AuctionSchedule> AuctionSchedules { get; set; }
        public DbSet<DamageTypes> DamageTypes { get; set; }
        public DbSet<Parts> Parts { get; set; }
        public DbSet<DamageDetails> DamageDetails { get; set; }
        public DbSet<Model> Models { get; set; }
        public DbSet<TowingReasons> TowingReasons { get; set; }
        public DbSet<SpecialEvent> SpecialEvents { get; set; }
        public DbSet<CHECKVIN> CHECKVINs { get; set; }
        public DbSet<TowUnits> TowUnits { get; set; }
        public DbSet<CraneTypes> CraneTypes { get; set; }
        public DbSet<TowStates> TowStates { get; set; }
        public DbSet<CraneOperater> CraneOperaters { get; set; }
        public DbSet<Photo_Gallery> Photo_Gallery { get; set; }
        /// <summary>
        /// This set is typed as User, not Users. Code that expects the rows from FI_ValidateUsers
        /// must use Users1.
        /// </summary>
        public DbSet<User> Users { get; set; }
        public DbSet<Wrecker> Wreckers { get; set; }
        public DbSet<TowModuleDataLog> TowModuleDataLogs { get; set; }
        public DbSet<ChargeTypes> ChargeTypes { get; set; }
        public DbSet<WreckerRotations> WreckerRotations { get; set; }
    
        public virtual ObjectResult<SearchTows> FI_IncomingTows()
        {
            // The string must equal the function import name in the model, not just the stored
            // procedure name. Renaming one without the other fails at run time, not at compile
            // time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SearchTows>("FI_IncomingTows");
        }
    
        public virtual ObjectResult<SearchTows> FI_IncomingTows(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SearchTows>("FI_IncomingTows", mergeOption);
        }
    
        public virtual ObjectResult<SearchTows> FI_SearchTow(string tAG, string vIN, string tCN, string towStartDate, string towEndDate, string locationId, string locType, Nullable<int> storage_Status_Id, string event_Id, string crash_Id, string case_Id)
        {
            // Each ObjectParameter name must match the function import's parameter name exactly,
            // or the call fails at execution. A null argument becomes a typed parameter with no
            // value, which reaches the procedure as a database NULL. This lets the procedure skip
            // that filter. The declared type must match the import's parameter type.
            var tAGParameter = tAG != null ?
                new ObjectParameter("TAG", tAG) :
                new ObjectParameter("TAG", typeof(string));
    
            var vINParameter = vIN != null ?
                new ObjectParameter("VIN", vIN) :
                new ObjectParameter("VIN", typeof(string));
    
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));
    
            // Both dates go through as strings, unchanged. Nothing here parses or validates them,
            // so their format is whatever the procedure accepts.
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
    
            // A nullable int with no value is sent as a NULL parameter of type int. Passing the
            // empty Nullable itself would leave the parameter without a usable type.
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
    
            // The result is an ObjectResult and can be enumerated only once. Materialize it, for
            // example with ToList, before reading it twice.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SearchTows>("FI_SearchTow", tAGParameter, vINParameter, tCNParameter, towStartDateParameter, towEndDateParameter, locationIdParameter, locTypeParameter, storage_Status_IdParameter, event_IdParameter, crash_IdParameter, case_IdParameter);
        }
    
        /// <summary>
        /// This overload is the same search plus a MergeOption. MergeOption.NoTracking returns
        /// SearchTows rows that the context does not attach. The default AppendOnly keeps any copy
        /// that is already tracked and does not overwrite it with fresh values.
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
    
            // In this overload mergeOption must come before the parameters. It is a separate
            // argument of ExecuteFunction and is not one of the function's params array.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SearchTows>("FI_SearchTow", mergeOption, tAGParameter, vINParameter, tCNParameter, towStartDateParameter, towEndDateParameter, locationIdParameter, locTypeParameter, storage_Status_IdParameter, event_IdParameter, crash_IdParameter, case_IdParameter);
        }
    
        /// <summary>
        /// A null towing_Id is sent as a NULL int parameter, and what comes back is decided by the
        /// procedure.
        /// </summary>
        public virtual ObjectResult<TowDetail> FI_VehicleDetail(Nullable<int> towing_Id)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowDetail>("FI_VehicleDetail", towing_IdParameter);
        }
    
        public virtual ObjectResult<TowDetail> FI_VehicleDetail(Nullable<int> towing_Id, MergeOption mergeOption)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowDetail>("FI_VehicleDetail", mergeOption, towing_IdParameter);
        }
    
        /// <summary>
        /// Row listing is keyed by storage lot and section. Any of the three values may be null and
        /// is then sent as NULL.
        /// </summary>
        public virtual ObjectResult<SectionRow> FI_LotRow(Nullable<int> storage_Id, Nullable<int> section_Id, Nullable<int> select_all)
        {
            var storage_IdParameter = storage_Id.HasValue ?
                new ObjectParameter("Storage_Id", storage_Id) :
                new ObjectParameter("Storage_Id", typeof(int));
    
            var section_IdParameter = section_Id.HasValue ?
                new ObjectParameter("Section_Id", section_Id) :
                new ObjectParameter("Section_Id", typeof(int));
    
            // select_all is passed through as a nullable int. Its meaning is decided by the
            // procedure, not here.
            var select_allParameter = select_all.HasValue ?
                new ObjectParameter("Select_all", select_all) :
                new ObjectParameter("Select_all", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SectionRow>("FI_LotRow", storage_IdParameter, section_IdParameter, select_allParameter);
        }
    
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
        /// This import spells the parameter "Towing_id", while FI_VehicleDetail uses "Towing_Id".
        /// Each name has to stay as its own import declares it.
        /// </summary>
        public virtual ObjectResult<StorageSection> FI_LotSection(Nullable<int> storage_lot, Nullable<int> towing_id, Nullable<int> select_all)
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
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<StorageSection>("FI_LotSection", storage_lotParameter, towing_idParameter, select_allParameter);
        }
    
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
        /// Space listing is keyed by storage lot and row, with the same null handling as the row
        /// and section calls.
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
        /// This takes no parameters, so only the MergeOption overload below changes its behaviour.
        /// </summary>
        public virtual ObjectResult<StorageLot> FI_StorageLots()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<StorageLot>("FI_StorageLots");
        }
    
        public virtual ObjectResult<StorageLot> FI_StorageLots(MergeOption mergeOption)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<StorageLot>("FI_StorageLots", mergeOption);
        }
    
        /// <summary>
        /// All three values go to the procedure as given, and a null argument becomes a NULL
        /// parameter. The rows come back as Users entities, and an empty result means the procedure
        /// returned no match.
        /// </summary>
        public virtual ObjectResult<Users> FI_ValidateUsers(string user, string password, Nullable<int> pin_Id)
        {
            var userParameter = user != null ?
                new ObjectParameter("User", user) :
                new ObjectParameter("User", typeof(string));
    
            var passwordParameter = password != null ?
                new ObjectParameter("Password", password) :
                new ObjectParameter("Password", typeof(string));
    
            var pin_IdParameter = pin_Id.HasValue ?
                new ObjectParameter("Pin_Id", pin_Id) :
                new ObjectParameter("Pin_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Users>("FI_ValidateUsers", userParameter, passwordParameter, pin_IdParameter);
        }
    
        public virtual ObjectResult<GetMailTemplates_Result> GetMailTemplates(string code)
        {
            var codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetMailTemplates_Result>("GetMailTemplates", codeParameter);
        }
    
        public virtual ObjectResult<Mob_ValidateUser_Result> Mob_ValidateUser(string userName)
        {
            var userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_ValidateUser_Result>("Mob_ValidateUser", userNameParameter);
        }
    
        public virtual int ResetPassword(string token, Nullable<int> userId)
        {
            var tokenParameter = token != null ?
                new ObjectParameter("Token", token) :
                new ObjectParameter("Token", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("ResetPassword", tokenParameter, userIdParameter);
        }
    
        public virtual ObjectResult<Color> FI_Color()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Color>("FI_Color");
        }
    
        public virtual ObjectResult<Make> FI_Make()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Make>("FI_Make");
        }
    
        public virtual ObjectResult<Model> FI_Model(Nullable<int> makeId)
        {
            var makeIdParameter = makeId.HasValue ?
                new ObjectParameter("MakeId", makeId) :
                new ObjectParameter("MakeId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Model>("FI_Model", makeIdParameter);
        }
    
        public virtual ObjectResult<TowStates> FI_States(Nullable<int> countryId)
        {
            var countryIdParameter = countryId.HasValue ?
                new ObjectParameter("CountryId", countryId) :
                new ObjectParameter("CountryId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowStates>("FI_States", countryIdParameter);
        }
    
        public virtual ObjectResult<CraneOperater> FI_CraneOperaters(Nullable<int> roleId)
        {
            var roleIdParameter = roleId.HasValue ?
                new ObjectParameter("RoleId", roleId) :
                new ObjectParameter("RoleId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CraneOperater>("FI_CraneOperaters", roleIdParameter);
        }
    
        public virtual ObjectResult<CraneTypes> FI_CraneTypes()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CraneTypes>("FI_CraneTypes");
        }
    
        public virtual ObjectResult<TowUnits> FI_Units()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowUnits>("FI_Units");
        }
    
        public virtual ObjectResult<Parts> FI_Parts()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Parts>("FI_Parts");
        }
    
        public virtual ObjectResult<SpecialEvent> FI_SpecialEvent()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SpecialEvent>("FI_SpecialEvent");
        }
    
        public virtual ObjectResult<MOB_Select_Storage_Status_Result> MOB_Select_Storage_Status()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<MOB_Select_Storage_Status_Result>("MOB_Select_Storage_Status");
        }
    
        public virtual ObjectResult<Get_WaiveReason_Result> Get_WaiveReason(Nullable<int> waiveReason_Id)
        {
            var waiveReason_IdParameter = waiveReason_Id.HasValue ?
                new ObjectParameter("WaiveReason_Id", waiveReason_Id) :
                new ObjectParameter("WaiveReason_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_WaiveReason_Result>("Get_WaiveReason", waiveReason_IdParameter);
        }
    
        public virtual ObjectResult<GetTicketTypes_Result> GetTicketTypes()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetTicketTypes_Result>("GetTicketTypes");
        }
    
        public virtual ObjectResult<Mob_CheckVIN_Result> Mob_CheckVIN(string vIN_Num)
        {
            var vIN_NumParameter = vIN_Num != null ?
                new ObjectParameter("VIN_Num", vIN_Num) :
                new ObjectParameter("VIN_Num", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_CheckVIN_Result>("Mob_CheckVIN", vIN_NumParameter);
        }
    
        public virtual ObjectResult<GetConfigDetails_Result> GetConfigDetails()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetConfigDetails_Result>("GetConfigDetails");
        }
    
        public virtual ObjectResult<CurrentStorageLocation> FI_CurrentTowLoc(Nullable<int> towing_Id)
        {
            var towing_IdParameter = towing_Id.HasValue ?
                new ObjectParameter("Towing_Id", towing_Id) :
                new ObjectParameter("Towing_Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CurrentStorageLocation>("FI_CurrentTowLoc", towing_IdParameter);
        }
    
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
    
        public virtual ObjectResult<DamageTypes> FI_DamageTypes()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DamageTypes>("FI_DamageTypes");
        }
    
        public virtual ObjectResult<DamageDetails> FI_DamageDetails(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DamageDetails>("FI_DamageDetails", towingIdParameter);
        }
    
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
    
        public virtual ObjectResult<TowingReasons> FI_TowingReasons()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<TowingReasons>("FI_TowingReasons");
        }
    
        public virtual ObjectResult<MobGetVehicleDetail_Result> MobGetVehicleDetail(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<MobGetVehicleDetail_Result>("MobGetVehicleDetail", towingIdParameter);
        }
    
        public virtual ObjectResult<Mob_Select_Towing_Release_Details_Result> Mob_Select_Towing_Release_Details(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Mob_Select_Towing_Release_Details_Result>("Mob_Select_Towing_Release_Details", towingIdParameter);
        }
    
        public virtual ObjectResult<GetPaymentDetail_Result> GetPaymentDetail(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetPaymentDetail_Result>("GetPaymentDetail", towingIdParameter);
        }
    
        public virtual ObjectResult<Select_Payment_Charge_Types_Result> Select_Payment_Charge_Types()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_Payment_Charge_Types_Result>("Select_Payment_Charge_Types");
        }
    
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
    
        public virtual ObjectResult<Select_Rates1_Result> Select_Rates1(Nullable<int> towingId)
        {
            var towingIdParameter = towingId.HasValue ?
                new ObjectParameter("TowingId", towingId) :
                new ObjectParameter("TowingId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Select_Rates1_Result>("Select_Rates1", towingIdParameter);
        }
    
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
    
            var quantityParameter = quantity != null ?
                new ObjectParameter("Quantity", quantity) :
                new ObjectParameter("Quantity", typeof(string));
    
            var descriptionParameter = description != null ?
                new ObjectParameter("Description", description) :
                new ObjectParameter("Description", typeof(string));
    
            var is_DeletedParameter = is_Deleted.HasValue ?
                new ObjectParameter("Is_Deleted", is_Deleted) :
                new ObjectParameter("Is_Deleted", typeof(bool));
    
            var other_WaiveReasonParameter = other_WaiveReason != null ?
                new ObjectParameter("Other_WaiveReason", other_WaiveReason) :
                new ObjectParameter("Other_WaiveReason", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("MobSaveReleaseFee", actual_IdParameter, towing_IdParameter, charge_IdParameter, modified_ByParameter, totalParameter, waive_ReasonParameter, waive_AmountParameter, exact_AmountParameter, admin_FeesParameter, rateParameter, amountParameter, taxParameter, quantityParameter, descriptionParameter, is_DeletedParameter, other_WaiveReasonParameter);
        }
    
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
    
        public virtual int MobReleaseFeeDelete(Nullable<int> id, ObjectParameter outputId)
        {
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("MobReleaseFeeDelete", idParameter, outputId);
        }
    }
}
