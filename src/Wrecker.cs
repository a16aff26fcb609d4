/*
 * Defines two plain data shapes with no behavior: a wrecker's full record, and one rotation row
 * that carries a wrecker id and name.
 */
namespace DLMSWebAPI
    {
        public class Wrecker
        {
            public int Wrecker_Id { get; set; }
            public string Wrecker_Name { get; set; }
            public string Mail_Address1 { get; set; }
            public string Mail_Address2 { get; set; }
            public string Mail_City { get; set; }
            /// <summary>
            /// Mail_State and State are nullable ints, unlike the string city and zip fields.
            /// </summary>
            public int? Mail_State { get; set; }
            public string Mail_Zip { get; set; }
            public string Address1 { get; set; }
            public string Address2 { get; set; }
            public string City { get; set; }
            public int? State { get; set; }
            public string Zip { get; set; }
            public string Telephone { get; set; }
            public string Fax { get; set; }
            public string Email { get; set; }
            public string Website { get; set; }
            public int? Created_By { get; set; }
            /// <summary>
            /// Created_Date and Modified_Date are held as strings, so nothing here parses or checks
            /// them as dates.
            /// </summary>
            public string Created_Date { get; set; }
            public int? Modified_By { get; set; }
            public string Modified_Date { get; set; }
            /// <summary>
            /// These nullable flags have three states, so null must be handled apart from false.
            /// </summary>
            public bool? Is_Deleted { get; set; }
            public string Code { get; set; }
            public int? NumberofUnits { get; set; }
            public int? NumberofUnits1 { get; set; }
            /// <summary>
            /// Latitude and Longitude are strings, so any numeric use needs parsing first.
            /// </summary>
            public string Latitude { get; set; }
            public string Longitude { get; set; }
            public bool? IsFirstOnFreeway { get; set; }
            public bool? IsRegular { get; set; }
            public bool? ClassA { get; set; }
            public bool? ClassB { get; set; }
            public bool? isWTPushEnabled { get; set; }
            public string WTGuid { get; set; }
           }                
        
        public class WreckerRotations
        {
            /// <summary>
            /// SlNo is a string, while RotationOrder below is an int.
            /// </summary>
            public string SlNo { get; set; }

            public int WreckerId { get; set; }

            public string WreckerName { get; set; }

            public int RotationOrder { get; set; }
            public int Id { get; set; }       
            public string Status  { get; set; }                                              

            /// <summary>
            /// EnableStatus is an int rather than a bool, and RotDays may be null.
            /// </summary>
            public int EnableStatus { get; set; }

            public int? RotDays { get; set; }


    }
        }
