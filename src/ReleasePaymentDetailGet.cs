/*
 * Gathers the release details for one tow: a PaymentDetail list, who released it and when,
 * recipient and owner data, signature bytes, the action taken and a receipt number.
 */
using System.Collections.Generic;
using System.Web;

namespace DLMSWebAPI
{
    public class ReleasePaymentDetailGet
    {
        /// <summary>
        /// There is no constructor, so the list and the byte array start as null and the ints start
        /// as 0 until assigned.
        /// </summary>
        public List<PaymentDetail> PaymentStruct { get; set; }
        public int TowingId { get; set; }
        public string ReleasedBy { get; set; }
        public string ReleasedDate { get; set; }
        public string ReleasedTime { get; set; }
        public string ReleasedTo { get; set; }
        public string OwnerFirstName { get; set; }
        public int OwnerId { get; set; }
        public string Address1 { get; set; }
        public string DLNumber { get; set; }
        public string CityName { get; set; }
        public string Zip { get; set; }
        public string ReleasePhoneNum { get; set; }
        /// <summary>
        /// State is an int, while the other address parts are strings.
        /// </summary>
        public int State { get; set; }
        public byte[] ReleaseSignature { get; set; }
        public string ActionTaken { get; set; }
        public string ReceiptNo { get; set; }
    }
}
