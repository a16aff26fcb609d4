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
    
        public virtual ObjectResult<Photo_Gallery> FI_PhotoGallery(string tCN)
        {
            var tCNParameter = tCN != null ?
                new ObjectParameter("TCN", tCN) :
                new ObjectParameter("TCN", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Photo_Gallery>("FI_PhotoGallery", tCNParameter);
        }
    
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
    
            var stolenParameter = stolen.HasValue ?
                new ObjectParameter("Stolen", stolen) :
                new ObjectParameter("Stolen", typeof(bool));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<SaveDMVRequest1_Result>("SaveDMVRequest1", licensePlateParameter, vinParameter, licMonthParameter, licYearParameter, makeParameter, modelParameter, yearParameter, colorParameter, styleParameter, ownerNameParameter, ownerAddr1Parameter, ownerAddr2Parameter, lienNameParameter, lienAddr1Parameter, lienAddr2Parameter, lastResponseParameter, owner2NameParameter, owner2Addr1Parameter, owner2Addr2Parameter, towingIdParameter, stolenParameter, userIdParameter);
        }
    }
}
