/*
 * Defines plain data-holder classes, one per result shape, each built from private backing fields
 * exposed through public get/set properties with no validation or logic. None of these types calls
 * another or shares state. Each instance holds whatever its properties were last set to. Most
 * members are nullable, so a missing value stays null instead of becoming zero, while the few
 * non-nullable ints read as 0 when never assigned. Reflection and name-based binding see the
 * property names, not the field names, which matters where the two are spelled differently.
 */
using System;

namespace DLMSWebAPI
{
    /// <summary>
    /// Holds four nullable counters at different granularities, and nothing relates them, so
    /// TotalDispatchCount is not checked against TotalDispatchYearCount. Callers must handle null
    /// before arithmetic, because lifted int? operators give null when either side is null; for
    /// example, TotalDispatchDayCount 5 plus a null TotalDispatchMonthCount yields null, not 5.
    /// </summary>
    public class GetDispatchSummary1_Result
    {
        private int? totalDispatchCount;
        private int? totalDispatchYearCount;
        private int? totalDispatchMonthCount;
        private int? totalDispatchDayCount;

        public int? TotalDispatchCount { get => totalDispatchCount; set => totalDispatchCount = value; }
        public int? TotalDispatchYearCount { get => totalDispatchYearCount; set => totalDispatchYearCount = value; }
        public int? TotalDispatchMonthCount { get => totalDispatchMonthCount; set => totalDispatchMonthCount = value; }
        public int? TotalDispatchDayCount { get => totalDispatchDayCount; set => totalDispatchDayCount = value; }
    }

    /// <summary>
    /// Holds a yearly total plus one counter per calendar month. The class does not check that the
    /// twelve months add up to TotalDispatchYearCount. Summing them with int? arithmetic gives null
    /// if any month is null; for example, JanCount 3 plus a null FebCount gives null rather than 3.
    /// </summary>
    public class GetDispatchSummaryMonthWise_Result
    {
        private int? totalDispatchYearCount;
        private int? janCount;
        private int? febCount;
        private int? marCount;
        private int? aprCount;
        private int? mayCount;
        private int? junCount;
        private int? julCount;
        private int? augCount;
        private int? sepCount;
        private int? octCount;
        private int? novCount;
        private int? decCount;

        public int? TotalDispatchYearCount { get => totalDispatchYearCount; set => totalDispatchYearCount = value; }
        public int? JanCount { get => janCount; set => janCount = value; }
        public int? FebCount { get => febCount; set => febCount = value; }
        public int? MarCount { get => marCount; set => marCount = value; }
        public int? AprCount { get => aprCount; set => aprCount = value; }
        public int? MayCount { get => mayCount; set => mayCount = value; }
        public int? JunCount { get => junCount; set => junCount = value; }
        public int? JulCount { get => julCount; set => julCount = value; }
        public int? AugCount { get => augCount; set => augCount = value; }
        public int? SepCount { get => sepCount; set => sepCount = value; }
        public int? OctCount { get => octCount; set => octCount = value; }
        public int? NovCount { get => novCount; set => novCount = value; }
        public int? DecCount { get => decCount; set => decCount = value; }
    }

    /// <summary>
    /// Pairs five year values with five counts only by property name, from CurrentYear with
    /// CurrentYearCount down to PreviousFourYear with PreviousFourCount. No code keeps the pairs
    /// consistent, so setting a year without its count leaves that count null.
    /// </summary>
    public class GetDispatchSummaryRecentYear1_Result
    {
        private int? totalDispatchYearCount;
        private int? currentYear;
        private int? previousYear;
        private int? previousSecondYear;
        private int? previousThirdYear;
        private int? previousFourYear;
        private int? currentYearCount;
        private int? previousYearCount;
        private int? previousSecondYearCount;
        private int? previousThirdYearCount;
        private int? previousFourCount;

        public int? TotalDispatchYearCount { get => totalDispatchYearCount; set => totalDispatchYearCount = value; }
        public int? CurrentYear { get => currentYear; set => currentYear = value; }
        public int? PreviousYear { get => previousYear; set => previousYear = value; }
        public int? PreviousSecondYear { get => previousSecondYear; set => previousSecondYear = value; }
        public int? PreviousThirdYear { get => previousThirdYear; set => previousThirdYear = value; }
        public int? PreviousFourYear { get => previousFourYear; set => previousFourYear = value; }
        public int? CurrentYearCount { get => currentYearCount; set => currentYearCount = value; }
        public int? PreviousYearCount { get => previousYearCount; set => previousYearCount = value; }
        public int? PreviousSecondYearCount { get => previousSecondYearCount; set => previousSecondYearCount = value; }
        public int? PreviousThirdYearCount { get => previousThirdYearCount; set => previousThirdYearCount = value; }
        public int? PreviousFourCount { get => previousFourCount; set => previousFourCount = value; }
    }

    /// <summary>
    /// TowReasonCount and TotalDispatches are independent int? values. A share computed directly as
    /// TowReasonCount / TotalDispatches uses integer division, so 3 and 8 give 0 unless one side is
    /// converted to a floating or decimal type first.
    /// </summary>
    public class GetDispatchSummaryTowReasonWise_Result
    {
        private int? towReasonCount;
        private string towReason;
        private int? totalDispatches;

        public int? TowReasonCount { get => towReasonCount; set => towReasonCount = value; }
        public string TowReason { get => towReason; set => towReason = value; }
        public int? TotalDispatches { get => totalDispatches; set => totalDispatches = value; }
    }

    /// <summary>
    /// Has the same four properties as GetDispatchSummary1_Result, but it is a separate type with
    /// no inheritance link. An instance of one cannot be assigned to the other without copying each
    /// property.
    /// </summary>
    public class GetDispatchSummary_Result
    {
        private int? totalDispatchCount;
        private int? totalDispatchYearCount;
        private int? totalDispatchMonthCount;
        private int? totalDispatchDayCount;

        public int? TotalDispatchCount { get => totalDispatchCount; set => totalDispatchCount = value; }
        public int? TotalDispatchYearCount { get => totalDispatchYearCount; set => totalDispatchYearCount = value; }
        public int? TotalDispatchMonthCount { get => totalDispatchMonthCount; set => totalDispatchMonthCount = value; }
        public int? TotalDispatchDayCount { get => totalDispatchDayCount; set => totalDispatchDayCount = value; }
    }

    /// <summary>
    /// All four timestamps are stored as strings, so no parsing or format check happens here.
    /// Comparing or ordering them requires the caller to parse them. A plain string comparison
    /// matches chronological order only when the producer writes a sortable format.
    /// </summary>
    public class GetDispatchTimings_Result
    {
        private string acceptedDate;
        private string arrivalDate;
        private string departureDate;
        private string requestDate;

        public string AcceptedDate { get => acceptedDate; set => acceptedDate = value; }
        public string ArrivalDate { get => arrivalDate; set => arrivalDate = value; }
        public string DepartureDate { get => departureDate; set => departureDate = value; }
        public string RequestDate { get => requestDate; set => requestDate = value; }
    }

    /// <summary>
    /// EffectiveDate is a string while both identifiers are nullable ints, so an instance can carry
    /// a date with either or both ids left null.
    /// </summary>
    public class GetEffectivedates_Result
    {
        private int? rRId;
        private string effectiveDate;
        private int? effId;

        public int? RRId { get => rRId; set => rRId = value; }
        public string EffectiveDate { get => effectiveDate; set => effectiveDate = value; }
        public int? EffId { get => effId; set => effId = value; }
    }

    /// <summary>
    /// Amount is decimal? here, while GetPaymentDetail_Result uses double?. C# has no implicit
    /// conversion between double and decimal, so combining the two needs an explicit cast.
    /// </summary>
    public class GetFeesSummaryFeeTypeWise_Result
    {
        private decimal? amount;
        private string feeType;
        private int? totalFeesCount;

        public decimal? Amount { get => amount; set => amount = value; }
        public string FeeType { get => feeType; set => feeType = value; }
        public int? TotalFeesCount { get => totalFeesCount; set => totalFeesCount = value; }
    }

    /// <summary>
    /// Uses the same month-by-month layout as the dispatch version, with the total named
    /// TotalFeesYearCount. Every value is int?, so these hold whole-number counts and cannot carry
    /// fractional amounts the way GetFeesSummaryFeeTypeWise_Result.Amount can.
    /// </summary>
    public class GetFeesSummaryMonthWise_Result
    {
        private int? totalFeesYearCount;
        private int? janCount;
        private int? febCount;
        private int? marCount;
        private int? aprCount;
        private int? mayCount;
        private int? junCount;
        private int? julCount;
        private int? augCount;
        private int? sepCount;
        private int? octCount;
        private int? novCount;
        private int? decCount;

        public int? TotalFeesYearCount { get => totalFeesYearCount; set => totalFeesYearCount = value; }
        public int? JanCount { get => janCount; set => janCount = value; }
        public int? FebCount { get => febCount; set => febCount = value; }
        public int? MarCount { get => marCount; set => marCount = value; }
        public int? AprCount { get => aprCount; set => aprCount = value; }
        public int? MayCount { get => mayCount; set => mayCount = value; }
        public int? JunCount { get => junCount; set => junCount = value; }
        public int? JulCount { get => julCount; set => julCount = value; }
        public int? AugCount { get => augCount; set => augCount = value; }
        public int? SepCount { get => sepCount; set => sepCount = value; }
        public int? OctCount { get => octCount; set => octCount = value; }
        public int? NovCount { get => novCount; set => novCount = value; }
        public int? DecCount { get => decCount; set => decCount = value; }
    }

    /// <summary>
    /// Mirrors GetDispatchSummaryRecentYear1_Result except that the total is named
    /// TotalFeesRecentYearsCount. Code that copies between the two by matching property names will
    /// skip that one value and leave it null.
    /// </summary>
    public class GetFeesSummaryRecentYear_Result
    {
        private int? totalFeesRecentYearsCount;
        private int? currentYear;
        private int? previousYear;
        private int? previousSecondYear;
        private int? previousThirdYear;
        private int? previousFourYear;
        private int? currentYearCount;
        private int? previousYearCount;
        private int? previousSecondYearCount;
        private int? previousThirdYearCount;
        private int? previousFourCount;

        public int? TotalFeesRecentYearsCount { get => totalFeesRecentYearsCount; set => totalFeesRecentYearsCount = value; }
        public int? CurrentYear { get => currentYear; set => currentYear = value; }
        public int? PreviousYear { get => previousYear; set => previousYear = value; }
        public int? PreviousSecondYear { get => previousSecondYear; set => previousSecondYear = value; }
        public int? PreviousThirdYear { get => previousThirdYear; set => previousThirdYear = value; }
        public int? PreviousFourYear { get => previousFourYear; set => previousFourYear = value; }
        public int? CurrentYearCount { get => currentYearCount; set => currentYearCount = value; }
        public int? PreviousYearCount { get => previousYearCount; set => previousYearCount = value; }
        public int? PreviousSecondYearCount { get => previousSecondYearCount; set => previousSecondYearCount = value; }
        public int? PreviousThirdYearCount { get => previousThirdYearCount; set => previousThirdYearCount = value; }
        public int? PreviousFourCount { get => previousFourCount; set => previousFourCount = value; }
    }

    /// <summary>
    /// Space_Id and Row_Id are non-nullable, so an unset instance reports 0 for both, and 0 cannot
    /// be told apart from a value never assigned. SectionId, by contrast, stays null when absent.
    /// The underscored property names differ from the camel-case backing fields.
    /// </summary>
    public class GetFreeSpace_Result
    {
        private int spaceId;
        private string spaceName;
        private int rowId;
        private string rowName;
        private int? sectionId;
        private string sectionName;

        public int Space_Id { get => spaceId; set => spaceId = value; }
        public string Space_Name { get => spaceName; set => spaceName = value; }
        public int Row_Id { get => rowId; set => rowId = value; }
        public string Row_Name { get => rowName; set => rowName = value; }
        public int? SectionId { get => sectionId; set => sectionId = value; }
        public string SectionName { get => sectionName; set => sectionName = value; }
    }

    /// <summary>
    /// Has the same two string properties as GetOwnerDetails_Result, but it is a distinct type.
    /// Name and Address1 both stay null until set.
    /// </summary>
    public class GetLienDetails_Result
    {
        private string name;
        private string address1;

        public string Name { get => name; set => name = value; }
        public string Address1 { get => address1; set => address1 = value; }
    }

    /// <summary>
    /// Id is a non-nullable int that reads 0 until assigned. TemplateCode, Subject and Body are
    /// stored exactly as given, with no lookup or placeholder handling in this class.
    /// </summary>
    public class GetMailTemplates_Result
    {
        private int id;
        private string templateCode;
        private string subject;
        private string body;

        public int Id { get => id; set => id = value; }
        public string TemplateCode { get => templateCode; set => templateCode = value; }
        public string Subject { get => subject; set => subject = value; }
        public string Body { get => body; set => body = value; }
    }

    /// <summary>
    /// Shaped identically to GetLienDetails_Result, so the type name is the only thing that tells
    /// the two apart at compile time.
    /// </summary>
    public class GetOwnerDetails_Result
    {
        private string name;
        private string address1;

        public string Name { get => name; set => name = value; }
        public string Address1 { get => address1; set => address1 = value; }
    }

    /// <summary>
    /// Payment_Id and Payment_Type_Id are non-nullable and read 0 until set, while every other
    /// member is nullable. Other_Payee is a free-text string stored alongside Payee_Type and
    /// Payee_Id, and nothing here controls which of them is filled.
    /// </summary>
    public class GetPaymentDetail_Result
    {
        private int paymentId;
        private int paymentTypeId;
        private double? amount;
        private int? createdBy;
        private DateTime? createdDate;
        private int? payeeType;
        private int? payeeId;
        private string otherPayee;

        public int Payment_Id { get => paymentId; set => paymentId = value; }
        public int Payment_Type_Id { get => paymentTypeId; set => paymentTypeId = value; }
        public double? Amount { get => amount; set => amount = value; }
        public int? Created_By { get => createdBy; set => createdBy = value; }
        /// <summary>
        /// The property name keeps a lowercase d in Created_date, and name-based binding matches
        /// that exact spelling rather than the field name createdDate.
        /// </summary>
        public DateTime? Created_date { get => createdDate; set => createdDate = value; }
        public int? Payee_Type { get => payeeType; set => payeeType = value; }
        public int? Payee_Id { get => payeeId; set => payeeId = value; }
        public string Other_Payee { get => otherPayee; set => otherPayee = value; }
    }
}
