namespace DLMSWebAPI.Models
{
    public class CheckBidders
    {
        public int Bidder_Id { get; set; }
        public string First_Name { get; set; }
        public string Last_Name { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Driver_License { get; set; }
        public string Phone_Number { get; set; }
        public string Address { get; set; }
        public string Address1 { get; set; }
        public string EmailAddress { get; set; }
        public string Is_Blocked { get; set; }

        public CheckBidders(int bidderId, string firstName, string lastName, string city, string state, string zip,
            string driverLicense, string phoneNumber, string address, string address1, string emailAddress, string isBlocked)
        {
            Bidder_Id = bidderId;
            First_Name = firstName;
            Last_Name = lastName;
            City = city;
            State = state;
            Zip = zip;
            Driver_License = driverLicense;
            Phone_Number = phoneNumber;
            Address = address;
            Address1 = address1;
            EmailAddress = emailAddress;
            Is_Blocked = isBlocked;
        }
    }
}
