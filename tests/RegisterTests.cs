using System.Net.Http;
using System.Text.Json;
using Xunit;

namespace DLMSWebAPI.Tests
{
    /// <summary>Sign-in of the seed user lotclerk (password Tow#2026) through api/Register.</summary>
    public class RegisterTests
    {
        static JsonElement Register(string userName, string password) =>
            Site.Send(HttpMethod.Post, "api/Register", new { UserName = userName, Password = password, Pin = 0 }).Json();

        [Fact]
        public void RightPasswordSucceedsWithTheUsersIds()
        {
            var user = Register("lotclerk", "Tow#2026");
            Assert.Equal("Success", user.GetProperty("Message").GetString());
            Assert.Equal(1, user.GetProperty("UserId").GetInt32());
            Assert.Equal(2, user.GetProperty("RoleId").GetInt32());
            Assert.Equal(1, user.GetProperty("WreckerId").GetInt32());
        }

        [Fact]
        public void WrongPasswordIsAnInvalidUser()
        {
            var user = Register("lotclerk", "tow#2026");
            Assert.Equal("Invalid User", user.GetProperty("Message").GetString());
            // the account's ids are not given away to a wrong password
            Assert.Equal(-2, user.GetProperty("UserId").GetInt32());
            Assert.Equal(-2, user.GetProperty("RoleId").GetInt32());
            Assert.Equal(0, user.GetProperty("WreckerId").GetInt32());
        }

        [Fact]
        public void UnknownUserIsAnInvalidUser()
        {
            var user = Register("nobody", "Tow#2026");
            Assert.Equal("Invalid User", user.GetProperty("Message").GetString());
            Assert.Equal(-2, user.GetProperty("UserId").GetInt32());
        }

        [Fact]
        public void UserNameWithMarkupIsRefused()
        {
            var user = Register("lot<clerk", "Tow#2026");
            Assert.Equal("Failure: Wrong input Format.", user.GetProperty("Message").GetString());
            Assert.Equal(-2, user.GetProperty("UserId").GetInt32());
        }
    }
}
