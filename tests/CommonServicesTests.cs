using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// X040, X020, Z010, Z020, C000, B010 through the running host
    /// </summary>
    public class CommonServicesTests
    {
        public CommonServicesTests()
        {
            // xUnit builds one instance per test, so this clears the rows, failures and recorded
            // calls left by the previous test.
            Server.Reset();
        }

        [Fact]
        public void GetUnLockUser_returns_the_rows_with_the_login_id_sent()
        {
            Server.Rows("ReadHaitaUsersList", new[] { new { LOGIN_ID = "u1" }, new { LOGIN_ID = "u2" } });

            // The last argument is the login the call is made as; it reaches the procedure as
            // LOGIN_ID.
            Reply reply = Server.Post("X040_UnLock.svc/GetUnLockUser", 1, "me");

            Assert.Equal("X040_GET_UNLOCK_USER.SUCCESS", reply.Status);
            Assert.Equal(new[] { "u1", "u2" }, reply.Json.Select(r => (string)r["LOGIN_ID"]));
            JObject prms = Server.Params("ReadHaitaUsersList");
            Assert.Equal(1, (int)prms["OPTION_CD"]);
            Assert.Equal("me", (string)prms["LOGIN_ID"]);
            // UPDATE_PG carries the name of the operation called, not of the screen.
            Assert.Equal("GetUnLockUser", (string)prms["UPDATE_PG"]);
        }

        [Fact]
        public void An_empty_body_reaches_a_nullable_parameter_as_null_and_an_unreadable_one_answers_400()
        {
            Server.Rows("ReadHaitaInfoDetail", new[] { new { LOGIN_ID = "u1" } });

            // An empty body is read as JSON null, so the nullable parameter arrives as null
            // instead of failing.
            Reply empty = Server.Post("A001_Login.svc/GetHaitaDetail", "");

            Assert.Equal("u1", (string)Assert.Single(empty.Json)["LOGIN_ID"]);
            Assert.Equal(JTokenType.Null, Server.Params("ReadHaitaInfoDetail")["OPTION_CD"].Type);
            // A JSON string for a number fails as a type mismatch; "{" is not JSON at all. Both
            // must be answered 400.
            Assert.Equal(400, Server.Post("X040_UnLock.svc/GetUnLockUser", "\"abc\"").Code);
            Assert.Equal(400, Server.Post("X040_UnLock.svc/GetUnLockUser", "{").Code);
            // After the two bad bodies the host must still answer, proving they did not take it
            // down.
            Assert.Equal("X040_GET_UNLOCK_USER.SUCCESS", Server.Post("X040_UnLock.svc/GetUnLockUser", 1).Status);
        }

        [Fact]
        public void Each_call_sends_its_own_login_id()
        {
            Server.Post("X040_UnLock.svc/GetUnLockUser", 1, "a");
            Server.Post("X040_UnLock.svc/GetUnLockUser", 1, "b");

            // Calls keeps every call in order; each call must carry its own login, not the first
            // one's.
            Assert.Equal(new[] { "a", "b" }, Server.Calls("ReadHaitaUsersList").Select(c => (string)c["Params"]["LOGIN_ID"]));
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

            // Even an empty table reaches the procedure; the failure comes from its return value.
            Assert.Equal("X040_UNLOCK.FAILURE", Server.Post("X040_UnLock.svc/UnLock", new object[0]).Status);
        }

        [Fact]
        public void ChangeRate_sends_the_rate_and_reports_only_an_error_as_failure()
        {
            var rate = new { BukenNo = 7, FromMotoTeiKbn = 1, ToMotoTeiKbn = 2, KanzanRate = 1.5m, ShosuKeta = 2, MarumeKbn = 3 };

            Assert.Equal("X020_CHANGE_RATE.SUCCESS", Server.Post("X020_ChangeRate.svc/ChangeRate", rate).Status);
            JObject prms = Server.Params("TsukaKansan");
            Assert.Equal(7, (int)prms["BUKEN_NO"]);
            Assert.Equal(2, (int)prms["TO_MOTO_TEI"]);
            Assert.Equal(1.5m, (decimal)prms["KANSAN_RATE"]);

            Server.Fails("TsukaKansan");
            // The same request reports FAILURE once the procedure fails.
            Assert.Equal("X020_CHANGE_RATE.FAILURE", Server.Post("X020_ChangeRate.svc/ChangeRate", rate).Status);
        }

        [Fact]
        public void GetHanyoNameList_sends_the_categories_as_one_table()
        {
            Server.Rows("ReadHanyoMeishoList", new[] { new { CATEGORY_NO = 3, HANYO_NO = 1, HANYO_NM = "a" } });

            // Both categories travel in one table parameter, CATEGORY_NO_LIST.
            Reply reply = Server.Post("Z010_HanyoName.svc/GetHanyoNameList", new { HanyoMeishoList = new[] { new { CATEGORY_NO = 3 }, new { CATEGORY_NO = 4 } }, OptionCd = 0 });

            Assert.Equal("Z010_GET_HANYO_NAME_LIST.SUCCESS", reply.Status);
            Assert.Equal("a", (string)reply.Json[0]["HANYO_NM"]);
            Assert.Equal(new[] { 3, 4 }, Server.Params("ReadHanyoMeishoList")["CATEGORY_NO_LIST"].Select(r => (int)r["CATEGORY_NO"]));
        }

        [Fact]
        public void GetHanyoSuchiList_returns_the_rows_and_reports_an_error()
        {
            Server.Rows("ReadHanyoSuchiList", new[] { new { CATEGORY_NO = 3, HANYO_SUCHI = 2.5m } });
            Reply reply = Server.Post("Z010_HanyoName.svc/GetHanyoSuchiList", new[] { new { CATEGORY_NO = 3 } });
            Assert.Equal(2.5m, (decimal)reply.Json[0]["HANYO_SUCHI"]);

            Server.Fails("ReadHanyoSuchiList");
            Assert.Equal("Z010_GET_HANYO_SUCHI_LIST.FAILURE", Server.Post("Z010_HanyoName.svc/GetHanyoSuchiList", new object[0]).Status);
        }

        [Fact]
        public void Generation_and_branch_lists_tell_rows_from_none_and_errors()
        {
            Server.Rows("ReadSedaiList", new[] { new { SEDAI_NO = 2 } });
            Server.Rows("ReadSedaiKanriList", new[] { new { SEDAI_KANRI_NO = 5 } });
            Server.Rows("ReadShitenList", new[] { new { SHITEN_CD = "01" } });
            Server.Rows("ReadShitenMitsumorikiSedaiKanri", new[] { new { SEDAI_KANRI_NO = 6 } });

            Reply sedai = Server.Post("Z010_Sedai.svc/GetSedaiList", 1);
            Assert.Equal("Z010_GET_MASTER_SEDAI_LIST.SUCCESS", sedai.Status);
            Assert.Equal(2, (int)sedai.Json[0]["SEDAI_NO"]);
            Assert.Equal(1, (int)Server.Params("ReadSedaiList")["MASTER_KBN"]);
            Assert.Equal(5, (int)Server.Post("Z010_SedaiKanri.svc/GetSedaiKanriList", 1).Json[0]["SEDAI_KANRI_NO"]);
            Reply shiten = Server.Post("Z010_Shiten.svc/GetShitenList", "");
            // Each status is checked exactly as the service sends it, including the C030 prefix of
            // the next service.
            Assert.Equal("Z010_GET_SHITEN_LIST.GET_SHITEN_LIST", shiten.Status);
            Assert.Equal("01", (string)shiten.Json[0]["SHITEN_CD"]);
            Reply kanri = Server.Post("Z010_ShitenMitsumoriSedai.svc/GetShitenMitsumorikiSedaiKanri", new { SHITEN_CD = "01", MITSUMORIKI_KBN = 2 });
            Assert.Equal("C030_GET_BUKEN_INF.GET_BUKEN_INF", kanri.Status);
            Assert.Equal(6, (int)kanri.Json[0]["SEDAI_KANRI_NO"]);
            Assert.Equal("01", (string)Server.Params("ReadShitenMitsumorikiSedaiKanri")["SHITEN_CD"]);

            // Reset leaves no rows, so each read returns none.
            Server.Reset();
            Assert.Equal("Z010_GET_MASTER_SEDAI_LIST.NOT_FOUND", Server.Post("Z010_Sedai.svc/GetSedaiList", 1).Status);
            // No rows give NOT_FOUND for one service and IS_NULL for the other.
            Assert.Equal("Z010_GET_SEDAI_KANRI_LIST.GET_SEDAI_KANRI_LIST_IS_NULL", Server.Post("Z010_SedaiKanri.svc/GetSedaiKanriList", 1).Status);
            Server.Fails("ReadShitenList");
            Assert.Equal("Z010_GET_SHITEN_LIST.GET_SHITEN_LIST_ERROR", Server.Post("Z010_Shiten.svc/GetShitenList", "").Status);
        }

        [Fact]
        public void GetUchiwakeTree_returns_the_tree_rows_of_the_estimate()
        {
            Server.Rows("ReadUchiwakeTree", new[] { new { UCHIWAKE_NO = 1 }, new { UCHIWAKE_NO = 2 } });

            Reply reply = Server.Post("Z020_UchiwakeTree.svc/GetUchiwakeTree", new { BukenNo = 9 });

            Assert.Equal("Z020_GET_UCHIWAKE_TREE_LIST.GET_UCHIWAKE_TREE_LIST", reply.Status);
            Assert.Equal(2, reply.Json.Count());
            Assert.Equal(9, (int)Server.Params("ReadUchiwakeTree")["BUKEN_NO"]);
        }

        [Fact]
        public void GetProjectInf_needs_exactly_one_row()
        {
            Reply none = Server.Post("C000_Common.svc/GetProjectInf", new { ProjectNo = 4, OptionCode = 0 });
            Assert.Equal("C000_GET_PROJECT_INF.ERROR", none.Status);
            // The reply body may be missing or JSON null; both count as no object.
            Assert.Null(none.Json?.ToObject<object>());

            Server.Rows("ReadProjectInf", new[] { new { PROJECT_NO = 4, PROJECT_NM = "p" } });
            Reply one = Server.Post("C000_Common.svc/GetProjectInf", new { ProjectNo = 4, OptionCode = 0 });
            Assert.Equal("C000_GET_PROJECT_INF.NORMAL", one.Status);
            Assert.Equal("p", (string)one.Json["PROJECT_NM"]);
            // Last picks the call made after the rows were placed; the first call also sent
            // PROJECT_NO.
            Assert.Equal(4, (int)Server.Calls("ReadProjectInf").Last()["Params"]["PROJECT_NO"]);
        }

        [Fact]
        public void GetUserMstList_reports_no_rows_as_an_error()
        {
            Assert.Equal("C000_GET_USERMST_LIST.ERROR", Server.Post("C000_Common.svc/GetUserMstList", "").Status);
            Server.Rows("ReadUserMstList", new[] { new { LOGIN_ID = "u1" } });
            Reply reply = Server.Post("C000_Common.svc/GetUserMstList", "");
            Assert.Equal("C000_GET_USERMST_LIST.NORMAL", reply.Status);
            Assert.Equal("u1", (string)reply.Json[0]["LOGIN_ID"]);
        }

        [Fact]
        public void ReadCollectionBukenRecords_sends_only_the_company_and_estimate()
        {
            Reply reply = Server.Post("C000_Common.svc/ReadCollectionBukenRecords", 8, "me");

            Assert.Equal("C130_SYSTEM_MST_EXPORT.NORMAL", reply.Status);
            JObject prms = Server.Params("CollectionReadBukenInf");
            // Exactly these two parameters, in this order; any added parameter fails the test.
            Assert.Equal(new[] { "KAISHA_ID", "BUKEN_NO" }, prms.Properties().Select(p => p.Name));
            Assert.Equal(8, (int)prms["BUKEN_NO"]);
        }

        [Fact]
        public void GetBukenRireki_trims_to_the_count_and_drops_rows_on_error()
        {
            Server.Rows("ReadBukenRirekiList", new[] { new { BUKEN_NO = 1 }, new { BUKEN_NO = 2 }, new { BUKEN_NO = 3 } });
            // A count of 2 keeps the first two of three rows; "null" keeps all three.
            Assert.Equal(new[] { 1, 2 }, Server.Post("B010_EscortMenu.svc/GetBukenRireki", 2).Json.Select(r => (int)r["BUKEN_NO"]));
            Assert.Equal(3, Server.Post("B010_EscortMenu.svc/GetBukenRireki", "null").Json.Count());

            // The last argument is the procedure's return value; any row it returns alongside an
            // error is dropped from the reply.
            Server.Rows("ReadBukenRirekiList", new[] { new { BUKEN_NO = 1 } }, 1);
            Reply error = Server.Post("B010_EscortMenu.svc/GetBukenRireki", 2);
            Assert.Equal("B010_GET_BUKEN_RIREKI_RET.ERROR", error.Status);
            Assert.Null(error.Json?.ToObject<object>());
        }

        [Fact]
        public void SetBukenRireki_sends_the_estimate()
        {
            Assert.Equal("B010_SET_BUKEN_RIREKI.NORMAL", Server.Post("B010_EscortMenu.svc/SetBukenRireki", 5).Status);
            Assert.Equal(5, (int)Server.Params("WriteBukenRireki")["BUKEN_NO"]);
        }

        [Fact]
        public void GetProjectBukenInf_joins_the_estimate_and_its_project()
        {
            Server.Rows("ReadBukenInf", new[] { new { BUKEN_NO = 5, PROJECT_NO = 4 } });
            // The estimate is found but its project has no row, which is still an ERROR.
            Assert.Equal("B010_GET_PROJECT_BUKEN_INF.ERROR", Server.Post("B010_EscortMenu.svc/GetProjectBukenInf", 5).Status);

            Server.Rows("ReadProjectInf", new[] { new { PROJECT_NO = 4, PROJECT_NM = "p", PROJECT_COLOR = 9 } });
            Reply reply = Server.Post("B010_EscortMenu.svc/GetProjectBukenInf", 5);

            Assert.Equal("B010_GET_PROJECT_BUKEN_INF.NORMAL", reply.Status);
            Assert.Equal(5, (int)reply.Json["BUKEN_NO"]);
            Assert.Equal("p", (string)reply.Json["PROJECT_NM"]);
            // The project's PROJECT_COLOR is answered under the name COLOR.
            Assert.Equal(9, (int)reply.Json["COLOR"]);
            // The project is read with OPTION_CD 0.
            Assert.Equal(0, (int)Server.Calls("ReadProjectInf").Last()["Params"]["OPTION_CD"]);
        }

        [Fact]
        public void GetLastUpdateSystemCommon_returns_the_first_update_date()
        {
            Server.Rows("ReadLastUpdateSystemCommon", new[] { new { UPDATE_DT = "2026-01-02T03:04:05" } });

            Reply reply = Server.Post("B010_EscortMenu.svc/GetLastUpdateSystemCommon", "");

            Assert.Equal("B010_GET_SYS_COMMON_DATE.NORMAL", reply.Status);
            // A DateTime leaves the host in the WCF JSON date form, "\/Date(...)".
            Assert.StartsWith("\"\\/Date(", reply.Body);
        }

        [Fact]
        public void GetLastUpdateSystemCommon_sends_its_error_status_when_the_read_fails_or_has_no_rows()
        {
            // No rows and a failed read give the same ERROR status.
            Assert.Equal("B010_GET_SYS_COMMON_DATE.ERROR", Server.Post("B010_EscortMenu.svc/GetLastUpdateSystemCommon", "").Status);

            Server.Fails("ReadLastUpdateSystemCommon");
            Assert.Equal("B010_GET_SYS_COMMON_DATE.ERROR", Server.Post("B010_EscortMenu.svc/GetLastUpdateSystemCommon", "").Status);
        }
    }
}
