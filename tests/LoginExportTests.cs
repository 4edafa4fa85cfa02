/*
 * Tests the login, license, parts-list, breakdown-expense and project export/import services by
 * posting to the running host. Each test seeds what a procedure answers with Server.Rows, then
 * posts, then checks the ServiceStatus header and the parameters that procedure received.
 * Server.Params requires exactly one logged call of the procedure it is given, so a test that
 * posts twice to the same procedure has to read the log with Server.Calls instead. xUnit builds a
 * new instance for each test, so the constructor runs before every test.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A001, A002, E012, E013, C061 through the running host
    /// </summary>
    public class LoginExportTests
    {
        public LoginExportTests()
        {
            // Reset starts the host on first use and deletes every file in the data folder, which
            // clears both seeded rows and the call log. Without it, Params would also see calls
            // from earlier tests and fail its single-call check.
            Server.Reset();
        }

        [Fact]
        public void CheckUser_answers_by_ReadUser_with_the_login_id_and_password_sent()
        {
            Server.Rows("ReadUser", new[] { new { LOGIN_ID = "u1" } });

            Reply reply = Server.Post("A001_Login.svc/CheckUser", new { LOGIN_ID = "u1", USER_PASS = "pw" });

            Assert.Equal("A001_CHECK_USER.NORMAL", reply.Status);
            Assert.Equal("u1", (string)reply.Json["LOGIN_ID"]);
            JObject prms = Server.Params("ReadUser");
            Assert.Equal("u1", (string)prms["LOGIN_ID"]);
            Assert.Equal("pw", (string)prms["USER_PASS"]);

            // The second post differs in both password and seeded return value (1 instead of 0).
            // The reply body must parse to a JSON null. Params("ReadUser") is not read again,
            // because the log now holds two ReadUser calls.
            Server.Rows("ReadUser", new[] { new { LOGIN_ID = "u1" } }, 1);
            reply = Server.Post("A001_Login.svc/CheckUser", new { LOGIN_ID = "u1", USER_PASS = "bad" });
            Assert.Equal("A001_CHECK_USER.ERROR", reply.Status);
            Assert.Equal(JTokenType.Null, reply.Json.Type);
        }

        [Fact]
        public void Database_state_is_normal_and_the_missing_local_services_are_reported()
        {
            // A string body is sent verbatim, so "null" is the JSON literal null. The integer 1 on
            // the next line is serialized as JSON 1.
            Assert.Equal("A001_CHECK_DATA_BASE_STATE.NORMAL", Server.Post("A001_Login.svc/CheckDataBaseState", "null").Status);
            Assert.Equal("A001_START_SERVICE.ERROR", Server.Post("A001_Login.svc/StartService", 1).Status);
            Assert.Equal("A001_CHECK_IIS_SERVICE.ERROR", Server.Post("A001_Login.svc/CheckIISService", "null").Status);
        }

        [Fact]
        public void CheckLicense_is_refused_whatever_the_data_folder_says()
        {
            // Return value 0 with an empty row list; even so, the reply checked below is ERROR.
            Server.Rows("CheckLicense", null, 0);

            Reply reply = Server.Post("A002_License.svc/CheckLicense", new { SHIKIBETSU_MOJIRETSU = "pc1" });

            Assert.Equal("A002_CHECK_LICENSE.ERROR", reply.Status);
            Assert.Equal("pc1", (string)Server.Params("CheckLicense")["SHIKIBETSU_MOJIRETSU"]);
            // WriteRiyoInf is never seeded, yet Params proves the Login post reached it once with
            // the same identifier.
            Assert.Equal("A002_LOGIN.NORMAL", Server.Post("A002_License.svc/Login", new { SHIKIBETSU_MOJIRETSU = "pc1" }).Status);
            Assert.Equal("pc1", (string)Server.Params("WriteRiyoInf")["SHIKIBETSU_MOJIRETSU"]);
        }

        [Fact]
        public void GetBuzaiList_returns_the_rows_for_the_line_sent()
        {
            Server.Rows("ReadBuzaiList", new[] { new { MEISHO_CD = "M1" }, new { MEISHO_CD = "M2" } });

            Reply reply = Server.Post("E012_BuzaiSelect.svc/GetBuzaiList", new { BUKEN_NO = 5, NAIGAI_KBN = 1, BUI_CD = "B" });

            Assert.Equal("E012_GET_BUZAI_LIST.NORMAL", reply.Status);
            // The comparison is ordered, so the reply must keep the seeded order M1 then M2.
            Assert.Equal(new[] { "M1", "M2" }, reply.Json.Select(r => (string)r["MEISHO_CD"]));
            JObject prms = Server.Params("ReadBuzaiList");
            Assert.Equal(5, (int)prms["BUKEN_NO"]);
            Assert.Equal(1, (int)prms["NAIGAI_KBN"]);
            Assert.Equal("B", (string)prms["BUI_CD"]);
        }

        [Fact]
        public void GetUchiwakeKeihiList_returns_the_rows_of_the_breakdown_sent()
        {
            Server.Rows("ReadUchiwakeKeihiList", new[] { new { BUKEN_NO = 5, UCHIWAKE_NO = 7L } });

            Reply reply = Server.Post("E013_UchiwakeShousai.svc/GetUchiwakeKeihiList", new { BUKEN_NO = 5, UCHIWAKE_NO = 7L, KAISO_KBN = 1 });

            Assert.Equal("E013_GET_UCHIWAKE_KEIHI_LIST.NORMAL", reply.Status);
            Assert.Equal(7L, (long)reply.Json.Single()["UCHIWAKE_NO"]);
            JObject prms = Server.Params("ReadUchiwakeKeihiList");
            // Every parameter is read as long, so the int values 5 and 1 compare equal to 5L and
            // 1L after conversion from JSON integers.
            Assert.Equal(new[] { 5L, 7L, 1L }, new[] { "BUKEN_NO", "UCHIWAKE_NO", "KAISO_KBN" }.Select(k => (long)prms[k]));
        }

        [Fact]
        public void An_estimate_exported_by_C061_imports_through_C062_with_the_same_rows()
        {
            Server.Rows("ReadProjectBukenPrmList", new[] { new { PROJECT_NO = 1, BUKEN_NO = 5, PROJECT_NM = "P" } });
            Server.Rows("ReadProjectInf", new[] { new { PROJECT_NO = 1, PROJECT_NM = "P" } });
            var uchiwake = new[] { new { BUKEN_NO = 5, UCHIWAKE_NO = 11L, KEISAN_KEIHI_KBN = 2 }, new { BUKEN_NO = 5, UCHIWAKE_NO = 12L, KEISAN_KEIHI_KBN = 2 } };
            Server.Rows("ExportUchiwakeInf", uchiwake);
            Server.Rows("ExportUchiwakeDetail", new[] { new { BUKEN_NO = 5, UCHIWAKE_NO = 11L, UCHIWAKE_NM = "u1", TANI_NM = "m", UCHI_TN_KOTEI_FLG = true } });

            // The reply bytes are reposted unchanged to both imports. Post sends a byte array as
            // application/octet-stream rather than JSON.
            Reply export = Server.Post("C061_ProjectBukenExport.svc/ExportProjectBuken", new { ExportList = new[] { new { PROJECT_NO = 1, BUKEN_NO = 5 } } });

            Assert.Equal("C061_EXPORT_PROJECT_BUKEN.NORMAL", export.Status);
            Assert.Equal(5, (int)Server.Params("ExportUchiwakeInf")["UdtIOProjectBukenInf"].Single()["BUKEN_NO"]);
            Server.Rows("ImportProjectBukenII_GetSeiriNo", new[] { new { SERCHKEY_NO = 9 } });
            Reply import = Server.Post("C062_ProjectBukenImport.svc/ImportProjectBukenTnKoteiKeep", export.Bytes);
            Assert.Equal("C062_IMPORT_PROJECT_BUKEN.OK", import.Status);
            // AppendData may be called more than once per import. Project rows are read from the
            // first call, and the breakdown rows are flattened across all calls with SelectMany.
            var appends = Server.Calls("ImportProjectBukenII_AppendData").Select(c => c["Params"]).ToList();
            Assert.Equal("P", (string)appends[0]["UdtProjectInf"].Single()["PROJECT_NM"]);
            Assert.Equal("P", (string)appends[0]["UdtIOProjectBukenInf"].Single()["PROJECT_NM"]);
            // This is an ordered comparison of keys only: the imported breakdown rows must come
            // out as 11 then 12, with BUKEN_NO 5.
            Assert.Equal(uchiwake.Select(r => new { r.BUKEN_NO, r.UCHIWAKE_NO }),
                appends.SelectMany(a => a["UdtUchiwakeInf"]).Select(r => new { BUKEN_NO = (int)r["BUKEN_NO"], UCHIWAKE_NO = (long)r["UCHIWAKE_NO"] }));
            var detail = appends.SelectMany(a => a["UdtUchiwakeDetail"]).Single();
            Assert.Equal(new object[] { 5, 11L, "u1", "m", true },
                new object[] { (int)detail["BUKEN_NO"], (long)detail["UCHIWAKE_NO"], (string)detail["UCHIWAKE_NM"], (string)detail["TANI_NM"], (bool)detail["UCHI_TN_KOTEI_FLG"] });

            // The plain import keeps neither the fixed-price flags nor the expense kinds.
            int staged = appends.Count;
            Assert.Equal("C062_IMPORT_PROJECT_BUKEN.OK", Server.Post("C062_ProjectBukenImport.svc/ImportProjectBuken", export.Bytes).Status);
            // No Reset runs between the two imports, so Skip(staged) drops the AppendData calls
            // logged by the first one. For example, if the first import logged 1 call, only the
            // calls from index 1 onward are checked.
            var plain = Server.Calls("ImportProjectBukenII_AppendData").Skip(staged).Select(c => c["Params"]).ToList();
            Assert.False((bool)plain.SelectMany(a => a["UdtUchiwakeDetail"]).Single()["UCHI_TN_KOTEI_FLG"]);
            Assert.Equal(new[] { 0, 0 }, plain.SelectMany(a => a["UdtUchiwakeInf"]).Select(r => (int)r["KEISAN_KEIHI_KBN"]));
        }

        [Fact]
        public void Export_locks_and_unlocks_the_estimates_by_their_numbers()
        {
            Server.Rows("WriteKaisoHaitaLock", new[] { new { BUKEN_NO = 5 } });

            // The body is a bare JSON array of key objects, and the reply carries the rows seeded
            // for WriteKaisoHaitaLock.
            Reply reply = Server.Post("C061_ProjectBukenExport.svc/SetBukenCollectionHaita", new[] { new { BUKEN_NO = 5 } });

            Assert.Equal("C061_SET_BUKEN_COLLECTION_HAITA.NORMAL", reply.Status);
            Assert.Equal(5, (int)reply.Json.Single()["BUKEN_NO"]);
            Assert.Equal(5, (int)Server.Params("WriteKaisoHaitaLock")["UdtKeyBukenUchiwakePrm"].Single()["BUKEN_NO"]);
            Assert.Equal("C061_DEL_BUKEN_COLLECTION_HAITA.NORMAL", Server.Post("C061_ProjectBukenExport.svc/DelBukenCollectionHaita", new[] { new { BUKEN_NO = 5 } }).Status);
            // WriteKaisoHaitaUnLock is never seeded, yet the unlock is expected to reach it once
            // with BUKEN_NO 5.
            Assert.Equal(5, (int)Server.Params("WriteKaisoHaitaUnLock")["UdtKeyBukenUchiwakePrm"].Single()["BUKEN_NO"]);
        }
    }
}
