using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Issue 3: X040, X020, Z010, Z020, C000, B010 through the running host
    /// </summary>
    public class CommonServicesTests
    {
        public CommonServicesTests()
        {
            Server.Reset();
        }

        [Fact]
        public void GetUnLockUser_returns_the_rows_with_the_login_id_sent()
        {
            Server.Rows("ReadHaitaUsersList", new[] { new { LOGIN_ID = "u1" }, new { LOGIN_ID = "u2" } });

            Reply reply = Server.Post("X040_UnLock.svc/GetUnLockUser", 1, "me");

            Assert.Equal("X040_GET_UNLOCK_USER.SUCCESS", reply.Status);
            Assert.Equal(new[] { "u1", "u2" }, reply.Json.Select(r => (string)r["LOGIN_ID"]));
            JObject prms = Server.Params("ReadHaitaUsersList");
            Assert.Equal(1, (int)prms["OPTION_CD"]);
            Assert.Equal("me", (string)prms["LOGIN_ID"]);
            Assert.Equal("GetUnLockUser", (string)prms["UPDATE_PG"]);
        }

        [Fact]
        public void UnLock_sends_every_user_in_one_table()
        {
            Reply reply = Server.Post("X040_UnLock.svc/UnLock", new[] { new { LOGIN_ID = "u1" }, new { LOGIN_ID = "u2" } });

            Assert.Equal("X040_UNLOCK.SUCCESS", reply.Status);
            Assert.Equal(new[] { "u1", "u2" }, Server.Params("WriteHaitaUsersUnLock")["UdtLoginIdUnLock"].Select(r => (string)r["LOGIN_ID"]));
        }

        [Fact]
        public void UnLock_reports_a_failure_return_value()
        {
            Server.Fails("WriteHaitaUsersUnLock");

            Assert.Equal("X040_UNLOCK.FAILURE", Server.Post("X040_UnLock.svc/UnLock", new object[0]).Status);
        }
    }
}
