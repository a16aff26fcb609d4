/*
 * Carries a user's identifiers, credentials and wrecker link as plain settable properties; only
 * Pin may be null.
 */
namespace DLMSWebAPI
{
    public class Users
    {
        public int UserId { get; set; }
        public int RoleId { get; set; }
        public string Message { get; set; }
        public string Password { get; set; }
        public int? Pin { get; set; }
        public string UserName { get; set; }
        public int WreckerId { get; set; }
    }
}
