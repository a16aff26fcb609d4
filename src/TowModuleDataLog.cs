/*
 * Holds one logged entry of tow data as plain mutable state. Each private field is reached through
 * a public property that only reads or writes it. CreatedDate is the only typed date and it is
 * nullable. The arrival, departure, tow-to and other date-like values are kept as strings and are
 * never parsed here. Id is a plain int, so it reads 0 until it is assigned.
 */
using System;

namespace DLMSWebAPI
{
    public class TowModuleDataLog
    {   int _id;
        Nullable<DateTime> _createdDate;
        /// <summary>
        /// TowModuleDataId is text and is separate from the integer Id above.
        /// </summary>
        string _towModuleDataId;
        string _towEventType;
        string _towType;
        string _towTruckId;
        string _ticketNum;
        string _violationDesc;
        string _towEventComments;
        string _towReason;
        /// <summary>
        /// VIN, plate and vehicle fields are free strings, while TowDetail keeps make, model and
        /// color as nullable int ids. Moving values between the two classes therefore needs a
        /// conversion.
        /// </summary>
        string _vIN;
        string _licensePlate;
        string _licensePlateState;
        string _make;
        string _color;
        string _model;
        string _year;
        string _towFromLocation;
        /// <summary>
        /// Each GPS position is a single string, whereas TowDetail splits the tow-from position
        /// into separate latitude and longitude strings.
        /// </summary>
        string _towFromLocationGPS;
        string _towTruckType;
        string _towTruckOperatorName;
        string _towCompany;
        string _towCompanyAddr;
        string _towToLocation;
        string _towToLocationGPS;
        string _arrivalOnSceneDateTime;
        string _departureFromSceneDateTime;
        string _towToDateTime;
        string _notes;
        string _createDateTimeFromT;
        /// <summary>
        /// Result and TCN accept any string; no fixed set of values is enforced here.
        /// </summary>
        string _result;
        string _tcn;
        public int Id { get => _id; set => _id = value; }
        /// <summary>
        /// A null CreatedDate means no date was set, and reading .Value on it throws
        /// InvalidOperationException.
        /// </summary>
        public  Nullable<DateTime> CreatedDate { get => _createdDate; set => _createdDate = value; }
        public string TowModuleDataId { get => _towModuleDataId; set => _towModuleDataId = value; }
        public string TowEventType { get => _towEventType; set => _towEventType = value; }
        public string TowType { get => _towType; set => _towType = value; }
        public string TowTruckId { get => _towTruckId; set => _towTruckId = value; }
        public string TicketNum { get => _ticketNum; set => _ticketNum = value; }
        public string ViolationDesc { get => _violationDesc; set => _violationDesc = value; }
        public string TowEventComments { get => _towEventComments; set => _towEventComments = value; }
        public string TowReason { get => _towReason; set => _towReason = value; }
        public string VIN { get => _vIN; set => _vIN = value; }
        public string LicensePlate { get => _licensePlate; set => _licensePlate = value; }
        public string LicensePlateState { get => _licensePlateState; set => _licensePlateState = value; }
        public string Make { get => _make; set => _make = value; }
        public string Color { get => _color; set => _color = value; }
        public string Model { get => _model; set => _model = value; }
        public string Year { get => _year; set => _year = value; }
        public string TowFromLocation { get => _towFromLocation; set => _towFromLocation = value; }
        public string TowFromLocationGPS { get => _towFromLocationGPS; set => _towFromLocationGPS = value; }
        public string TowTruckType { get => _towTruckType; set => _towTruckType = value; }
        public string TowTruckOperatorName { get => _towTruckOperatorName; set => _towTruckOperatorName = value; }
        public string TowCompany { get => _towCompany; set => _towCompany = value; }
        public string TowCompanyAddr { get => _towCompanyAddr; set => _towCompanyAddr = value; }
        public string TowToLocation { get => _towToLocation; set => _towToLocation = value; }
        public string TowToLocationGPS { get => _towToLocationGPS; set => _towToLocationGPS = value; }
        public string ArrivalOnSceneDateTime { get => _arrivalOnSceneDateTime; set => _arrivalOnSceneDateTime = value; }
        public string DepartureFromSceneDateTime { get => _departureFromSceneDateTime; set => _departureFromSceneDateTime = value; }
        public string TowToDateTime { get => _towToDateTime; set => _towToDateTime = value; }
        public string Notes { get => _notes; set => _notes = value; }
        public string CreateDateTimeFromT { get => _createDateTimeFromT; set => _createDateTimeFromT = value; }
        public string Result { get => _result; set => _result = value; }
        public string TCN { get => _tcn; set => _tcn = value; }
    }
}
