/*
 * Carries one tow record as a flat set of settable properties with no behaviour; the using
 * directive supplies Int32 and Boolean. Identifiers, names, addresses, coordinates and every
 * date-time stay strings, while a few counts and flags are nullable so an unset value reads as
 * null rather than zero or false. Nothing links or checks the properties against each other.
 */
using System;

namespace DLMSWebAPI.Controllers
{
    #region WTNewTow
    public class WTNewTow
    {
        /// <summary>
        /// TowingId and StorageStatusId are nullable integers, so both stay null until something
        /// assigns them.
        /// </summary>
        public Int32? TowingId { get; set; }

        public Int32? StorageStatusId { get; set; }

        public string VehicleTypeName { get; set; }

        public string RecordId { get; set; }

        public string ExternalId { get; set; }

        public string OfficerName { get; set; }

        public string UnitNum { get; set; }

        public string Vin { get; set; }

        public string LicensePlate { get; set; }

        public string StateName { get; set; }

        public string RegistrationYear { get; set; }

        public string RegistrationMonth { get; set; }

        public string Year { get; set; }

        public string MakeName { get; set; }

        public string ModelName { get; set; }

        public string TopColorName { get; set; }

        public string SecondColorName { get; set; }

        /// <summary>
        /// Nullable flags have three states: true, false, or null when never set.
        /// </summary>
        public Boolean? IsStolen { get; set; }

        public Boolean? KeysInVehicle { get; set; }

        public string Mileage { get; set; }

        public string UserName { get; set; }

        public string UserFirstName { get; set; }

        public string UserLastName { get; set; }

        public string TowedFromAddress { get; set; }

        public string OtherStorage { get; set; }

        public string StorageLotName { get; set; }

        public string Officer_Badge { get; set; }

        public string TowReasonName { get; set; }

        public string TowCompanyName { get; set; }

        public string DriverFirstName { get; set; }

        public string DriverLastName { get; set; }

        public string StyleName { get; set; }

        /// <summary>
        /// TowedFromLat and TowedFromLong are strings, so this class enforces no numeric format or
        /// range on them.
        /// </summary>
        public string TowedFromLat { get; set; }

        public string TowedFromLong { get; set; }

        public string TowedLocationTypeName { get; set; }

        /// <summary>
        /// Officer_Badge and OfficerBadge are independent properties, so setting one leaves the
        /// other unchanged and both may need filling.
        /// </summary>
        public string OfficerBadge { get; set; }

        public string WreckerTypeName { get; set; }

        public string TowedToName { get; set; }

        public string TowedToOtherLoc { get; set; }

        public string EventNum { get; set; }

        public string CrashNum { get; set; }

        public string CaseNum { get; set; }

        public string WreckerInvoiceNum { get; set; }

        public string UnknownMake { get; set; }

        public string UnknownModel { get; set; }

        /// <summary>
        /// KeysInVeh is a nullable integer kept apart from the Boolean KeysInVehicle, and neither
        /// is derived from the other.
        /// </summary>
        public Int32? KeysInVeh { get; set; }

        /// <summary>
        /// Date-time values are plain strings, and this class imposes no fixed format on them.
        /// </summary>
        public string VehicleTowedDateTime { get; set; }

        public string DeliveryArrivalDateTime { get; set; }

        public string DeliveryDepartureDateTime { get; set; }

        public string AcceptDateTime { get; set; }

        public string VehicleReceivedDateTime { get; set; }

        public string StateLicNum { get; set; }

        public string VSFNum { get; set; }

        public string TowTruckLicensePlate { get; set; }

        public Boolean? ExtraLaborFee { get; set; }

        public Boolean? ExtraDistanceFee { get; set; }

        public Boolean? IsMileageExceeds { get; set; }

        public Boolean? IsNotActualMileage { get; set; }

        public Boolean? IsSalvage { get; set; }

        public Boolean? IsNonRepairable { get; set; }

        public Boolean? IsFloodDamaged { get; set; }

        public Boolean? NoVin { get; set; }

        public Boolean? NoPlate { get; set; }

        public string NotificationDateTime { get; set; }

        public string TowTypeName { get; set; }

        public string Space { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        /// <summary>
        /// WTGUID is a string rather than a Guid, so it accepts any text.
        /// </summary>
        public string WTGUID { get; set; }
    }
    #endregion
}
