/*
 * Exercises operations of several screens through Server.Post, naming the full service path in
 * each test. Each test checks the status string, the reply JSON and the parameters a stored
 * procedure received. Procedure results are seeded with Server.Rows, or a call is made to fail
 * with Server.Fails; in both, a third argument sets the procedure's return value, and the status
 * follows it. IsNull accepts both a missing body and a JSON null, and Ints pulls one column as
 * int? for ordered comparison. Only GetCompassProjectBuken posts with a login.
 */
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Projects and estimates (B010, C010, C020, C030, C031, C040, C050, C120, C150, J010, J020, J030, X030)
    /// through the running host
    /// </summary>
    public class ProjectEstimateTests
    {
        /// <summary>
        /// Reset runs before every test, because xUnit makes a new instance of this class for each
        /// one.
        /// </summary>
        public ProjectEstimateTests()
        {
            Server.Reset();
        }

        private static bool IsNull(Reply reply)
        {
            // A reply with no body at all and one holding the JSON literal null both count as
            // null.
            return reply.Json == null || reply.Json.Type == JTokenType.Null;
        }

        private static int?[] Ints(JToken rows, string column)
        {
            // Reads a column as int?, so a row without that column yields null; for example,
            // ProjectBukenInfo_List gives {null, 10}.
            return rows.Select(r => (int?)r[column]).ToArray();
        }

        [Fact]
        public void GetBangoTypeData_falls_back_to_the_master_rows_stamped_with_the_estimate()
        {
            // Rows are seeded only for ReadMstMainteBangoType, with no BUKEN_NO, while
            // ReadBangoType returns nothing.
            Server.Rows("ReadMstMainteBangoType", new[] { new { BUKEN_NO = (int?)null }, new { BUKEN_NO = (int?)null } });

            Reply reply = Server.Post("B010_BangoMasterMaintenance.svc/GetBangoTypeData", 7);

            Assert.Equal("B010_GET_BANGO_TYPE_MST_DATA.START", reply.Status);
            // Both master rows come back with BUKEN_NO set to the posted 7.
            Assert.Equal(new int?[] { 7, 7 }, Ints(reply.Json, "BUKEN_NO"));
            Assert.Equal(7, (int)Server.Params("ReadBangoType")["BUKEN_NO"]);
        }

        [Fact]
        public void GetBukenSearch_returns_the_projects_and_the_top_level_rows()
        {
            // Three rows of one result: a project row with a name and COLOR, a child project with
            // OYA_PROJECT_NO 1, and an estimate row with BUKEN_NO 10 under project 1.
            Server.Rows("SearchProjectBukenListLite", new object[]
            {
                new { PROJECT_NO = 1, PROJECT_NM = "P1", COLOR = 5 },
                new { PROJECT_NO = 2, OYA_PROJECT_NO = 1 },
                new { PROJECT_NO = 1, BUKEN_NO = 10 },
            });

            Reply reply = Server.Post("C010_ProjectBuken.svc/GetBukenSearch",
                new { YokyuKbn = 0, OptionCode = 3, BukenNarrow = new { }, BukenSearch = new { }, BukenJiTantosha = new { } });

            Assert.Equal("C010_GET_PROJECT_BUKEN_DATA_LIST.NOR", reply.Status);
            // ProjectInf holds projects 1 and 2, and COLOR is returned as PROJECT_COLOR, 5.
            Assert.Equal(new int?[] { 1, 2 }, Ints(reply.Json["ProjectInf"], "PROJECT_NO"));
            Assert.Equal("P1", (string)reply.Json["ProjectInf"][0]["PROJECT_NM"]);
            Assert.Equal(5, (int)reply.Json["ProjectInf"][0]["PROJECT_COLOR"]);
            // ProjectBukenInfo_List holds two entries, the first without an estimate number and
            // the second for estimate 10.
            Assert.Equal(new int?[] { null, 10 }, Ints(reply.Json["ProjectBukenInfo_List"], "BUKEN_NO"));
            JObject prms = Server.Params("SearchProjectBukenListLite");
            // OptionCode reaches OPTION_CD, YokyuKbn 0 goes with IS_SEARCH 0, and the empty
            // BukenNarrow object becomes one row of UdtSearchBukenPrm_Shibori.
            Assert.Equal(3, (int)prms["OPTION_CD"]);
            Assert.Equal(0, (int)prms["IS_SEARCH"]);
            Assert.Single(prms["UdtSearchBukenPrm_Shibori"]);
        }

        [Fact]
        public void GetServerVersion_answers_the_built_assembly_version()
        {
            // The expected version is read from the server assembly itself.
            Assembly server = typeof(K_ESCOMPASS_SERVER.Program).Assembly;

            Reply reply = Server.Post("C010_ProjectBuken.svc/GetServerVersion", "{}");

            Assert.Equal("C010_GET_SERVER_VERSION.NOR", reply.Status);
            // Both the attribute and the file's version resource must equal the reply, so any
            // difference between them fails the test.
            Assert.Equal(server.GetCustomAttribute<AssemblyFileVersionAttribute>().Version, (string)reply.Json);
            Assert.Equal(FileVersionInfo.GetVersionInfo(server.Location).FileVersion, (string)reply.Json);
        }

        [Fact]
        public void GetCompassProjectBuken_converts_the_collection_estimate()
        {
            Server.Rows("CollectionReadBukenInf", new[] { new { BUKEN_NO = 10, MITSUMORICODE_TXT = "M-1" } });

            // Posted as "me", yet the procedure receives no LOGIN_ID.
            Reply reply = Server.Post("C010_ProjectBuken.svc/GetCompassProjectBuken", new { TORIKOMI_PROJECT_NO = 1, TORIKOMI_BUKEN_NO = 10 }, "me");

            Assert.Equal("C010_GET_CP_GAIYO.NOR", reply.Status);
            // The reply echoes TORIKOMI_BUKEN_NO and nests the read row under torikomiBukenInf.
            Assert.Equal(10, (int)reply.Json["TORIKOMI_BUKEN_NO"]);
            Assert.Equal("M-1", (string)reply.Json["torikomiBukenInf"]["MITSUMORICODE_TXT"]);
            JObject prms = Server.Params("CollectionReadBukenInf");
            Assert.Equal(10, (int)prms["BUKEN_NO"]);
            Assert.Equal("", (string)prms["KAISHA_ID"]);
            Assert.Null(prms["LOGIN_ID"]);
        }

        [Fact]
        public void WriteProjectInf_returns_the_new_project_and_sends_its_users()
        {
            Server.Rows("WriteProjectInf", new[] { new { PROJECT_NO = 9, PROJECT_NM = "New" } });

            Reply reply = Server.Post("C020_ProjectUpdate.svc/WriteProjectInf",
                new { ProjectInf = new[] { new { PROJECT_NM = "New" } }, PermitedUserList = new[] { new { LOGIN_ID = "u2" } } });

            Assert.Equal("C020_UPDATE_PROJECT_INF.NORMAL", reply.Status);
            // The row WriteProjectInf returns, project 9, becomes the reply.
            Assert.Equal(9, (int)reply.Json["PROJECT_NO"]);
            JObject prms = Server.Params("WriteProjectInf");
            // The project and its permitted users are sent together, as two tables of one call.
            Assert.Equal("New", (string)prms["UdtProjectInf"][0]["PROJECT_NM"]);
            Assert.Equal("u2", (string)prms["UdtPermitedUserList"][0]["LOGIN_ID"]);
        }

        [Fact]
        public void GetBukenInf_returns_the_one_estimate()
        {
            Server.Rows("ReadBukenInf", new[] { new { BUKEN_NO = 5, MITSUMORICODE_TXT = "M-1" } });

            Reply reply = Server.Post("C030_BukenUpdate.svc/GetBukenInf", 5);

            Assert.Equal("C030_GET_BUKEN_INF.SUCCESS", reply.Status);
            Assert.Equal("M-1", (string)reply.Json["MITSUMORICODE_TXT"]);
            Assert.Equal(5, (int)Server.Params("ReadBukenInf")["BUKEN_NO"]);
        }

        [Fact]
        public void GetBukenInf_without_rows_fails()
        {
            // No rows are seeded, so ReadBukenInf returns none and the operation reports FAIL with
            // a null body.
            Reply reply = Server.Post("C030_BukenUpdate.svc/GetBukenInf", 5);

            Assert.Equal("C030_GET_BUKEN_INF.FAIL", reply.Status);
            Assert.True(IsNull(reply));
        }

        [Fact]
        public void GetKagamiYokosho_reads_every_sheet_of_the_estimate()
        {
            Server.Rows("ReadKagami", new[] { new { BUKEN_NO = 5 } });
            Server.Rows("ReadYokosho", new[] { new { BUKEN_NO = 5 }, new { BUKEN_NO = 5 } });
            Server.Rows("ReadDatJoken", new[] { new { BUKEN_NO = 5 } });

            Reply reply = Server.Post("C031_KagamiYokosho.svc/GetKagamiYokosho", new { BUKEN_NO = 5 });

            Assert.Equal("C031_GET_KAGAMI_YOKOSHO.NORMAL", reply.Status);
            // mstKagami and mstJoken are single objects, while mstYoko is an array of both rows.
            Assert.Equal(5, (int)reply.Json["mstKagami"]["BUKEN_NO"]);
            Assert.Equal(2, reply.Json["mstYoko"].Count());
            Assert.Equal(5, (int)reply.Json["mstJoken"]["BUKEN_NO"]);
            // Five reads in all, including the detail reads that return nothing here, each get
            // BUKEN_NO 5.
            foreach (string proc in new[] { "ReadKagami", "ReadYokosho", "ReadYokoshoDetail", "ReadDatJoken", "ReadDatJokenDetail" })
            {
                Assert.Equal(5, (int)Server.Params(proc)["BUKEN_NO"]);
            }
        }

        [Fact]
        public void GetKagamiYokosho_stops_at_a_failed_read()
        {
            Server.Rows("ReadKagami", new[] { new { BUKEN_NO = 5 } });
            // The second read fails after the first one has succeeded.
            Server.Fails("ReadYokosho");

            Reply reply = Server.Post("C031_KagamiYokosho.svc/GetKagamiYokosho", new { BUKEN_NO = 5 });

            Assert.Equal("C031_GET_KAGAMI_YOKOSHO.SQL_ERROR", reply.Status);
            Assert.True(IsNull(reply));
            // Reads after the failed one are not made.
            Assert.Empty(Server.Calls("ReadDatJoken"));
        }

        [Theory]
        [InlineData(0, "C040_WRITE_PROJECT_BUKEN_DEL_FLG.NORMAL_END")]
        [InlineData(1, "C040_WRITE_PROJECT_BUKEN_DEL_FLG.DB_ERROR")]
        public void WriteProjectBukenDelflg_returns_the_lock_conflicts(int returnValue, string status)
        {
            // The same conflict rows come back whether the procedure returns 0 or 1; only the
            // status changes.
            Server.Rows("WriteProjectBukenDelflg", new[] { new { BUKEN_NO = 10, LOGIN_ID = "other" } }, returnValue);

            Reply reply = Server.Post("C040_DelProjectBuken.svc/WriteProjectBukenDelflg", new[] { new { PROJECT_NO = 1, BUKEN_NO = 10 } });

            Assert.Equal(status, reply.Status);
            Assert.Equal("other", (string)reply.Json.Single()["LOGIN_ID"]);
            Assert.Equal(10, (int)Server.Params("WriteProjectBukenDelflg")["UdtIOProjectBukenInf"].Single()["BUKEN_NO"]);
        }

        [Fact]
        public void WriteProjectBukenDelFlgRest_restores_the_rows_sent()
        {
            // The posted keys arrive as UdtIOProjectBukenInf.
            Reply reply = Server.Post("C050_Trash.svc/WriteProjectBukenDelFlgRest", new[] { new { PROJECT_NO = 1, BUKEN_NO = 10 } });

            Assert.Equal("C050_WRITE_PROJECT_BUKEN_DEL_FLG_REST.NORMAL_END", reply.Status);
            Assert.Equal(10, (int)Server.Params("WriteProjectBukenDefflgRest")["UdtIOProjectBukenInf"].Single()["BUKEN_NO"]);
        }

        [Fact]
        public void GetProjectBukenDelFlgList_reports_an_empty_trash()
        {
            // No rows plus a return value of 2 is answered as NODATA with an empty list, not null.
            Server.Rows("ReadProjectBukenDelflgList", null, 2);

            Reply reply = Server.Post("C050_Trash.svc/GetProjectBukenDelFlgList", 3);

            Assert.Equal("C050_GET_PROJECT_BUKEN_DEL_FLG_LIST.NODATA", reply.Status);
            Assert.Empty(reply.Json);
            Assert.Equal(3, (int)Server.Params("ReadProjectBukenDelflgList")["OPTION_CD"]);

            // A failed read of the same procedure gives DB_ERROR instead.
            Server.Fails("ReadProjectBukenDelflgList");
            Assert.Equal("C050_GET_PROJECT_BUKEN_DEL_FLG_LIST.DB_ERROR", Server.Post("C050_Trash.svc/GetProjectBukenDelFlgList", 3).Status);
        }

        [Fact]
        public void ReadTotalShokeihi_answers_no_row_when_the_project_has_no_totals()
        {
            // Nothing is seeded, yet the read still succeeds with code 200, and the posted 5 is
            // sent as PROJECT_NO.
            Reply reply = Server.Post("C030_BukenUpdate.svc/ReadTotalShokeihi", 5);

            Assert.Equal(200, reply.Code);
            Assert.Equal("C030_READ_TOTAL_SHOKEIHI.SUCCESS", reply.Status);
            Assert.Equal(5, (int)Server.Params("ReadTotalShokeihi")["PROJECT_NO"]);
        }

        [Fact]
        public void GetBukenSetei_returns_the_settings_and_their_details()
        {
            Server.Rows("ReadBukenSeteiList", new[] { new { BUKEN_NO = 5 } });
            Server.Rows("ReadBukenSeteiDetailList", new[] { new { BUKEN_NO = 5, MOTO_TEI_KBN = 1 } });

            Reply reply = Server.Post("C120_BukenSetei.svc/GetBukenSetei", 5);

            Assert.Equal("C120_GET_BUKEN_SETEI.SUCCESS", reply.Status);
            // The settings come back as one object and their details as a list.
            Assert.Equal(5, (int)reply.Json["BukenSetei"]["BUKEN_NO"]);
            Assert.Equal(1, (int)reply.Json["BukenSeteiDetailList"].Single()["MOTO_TEI_KBN"]);
            Assert.Equal(5, (int)Server.Params("ReadBukenSeteiDetailList")["BUKEN_NO"]);
        }

        [Fact]
        public void GetBukenSetei_without_settings_fails()
        {
            // Without a settings row, the operation fails and the body is null.
            Reply reply = Server.Post("C120_BukenSetei.svc/GetBukenSetei", 5);

            Assert.Equal("C120_GET_BUKEN_SETEI.GET_DATA_ERROR", reply.Status);
            Assert.True(IsNull(reply));
        }

        [Fact]
        public void GetGaiyoBunseki_reads_the_outline_analysis_of_the_estimates_sent()
        {
            Server.Rows("ReadGaiyoBunsekiHikakuJoho", new[] { new { BUKEN_NO = 5, KOMOKU_NO = 1 } });

            Reply reply = Server.Post("C150_GaiyoBunsekiHikaku.svc/GetGaiyoBunseki", new[] { new { BUKEN_NO = 5 } });

            Assert.Equal("C150_GET_GAIYO_BUNSEKI.NORMAL", reply.Status);
            Assert.Equal(1, (int)reply.Json.Single()["KOMOKU_NO"]);
            JObject prms = Server.Params("ReadGaiyoBunsekiHikakuJoho");
            // CALC_KBN is sent as 0, although the request carries no such field.
            Assert.Equal(0, (int)prms["CALC_KBN"]);
            Assert.Equal(5, (int)prms["UdtIOProjectBukenInf"].Single()["BUKEN_NO"]);
        }

        [Theory]
        [InlineData(0, "J010_BUKEN_PRICES_UPDATE.NORMAL")]
        [InlineData(1, "J010_BUKEN_PRICES_UPDATE.ERROR")]
        public void UpdateBukenPrices_sends_the_estimate_and_its_settings(int returnValue, string status)
        {
            // The return value picks the status: 0 gives NORMAL and 1 gives ERROR, and the
            // parameters are recorded either way.
            Server.Fails("UpdateTanka", returnValue);

            Reply reply = Server.Post("J010_BukenPricesUpdate.svc/UpdateBukenPrices",
                new { BukenNo = 5, UchiwakeTree = new object[0], BukenTankaPrm = new { }, UwagakiSeteiPrm = new[] { new { }, new { } } });

            Assert.Equal(status, reply.Status);
            JObject prms = Server.Params("UpdateTanka");
            Assert.Equal(5, (int)prms["BUKEN_NO"]);
            // The single BukenTankaPrm object becomes a one-row table, and the two UwagakiSeteiPrm
            // entries become a two-row table.
            Assert.Single(prms["UdtBukenTankaPrm"]);
            Assert.Equal(2, prms["UdtUwagakiSeteiPrm"].Count());
        }

        [Fact]
        public void UpdBuzaiHenkan_sends_every_replacement_in_one_table()
        {
            Reply reply = Server.Post("J020_BuzaiChange.svc/UpdBuzaiHenkan", new[] { new { BUKEN_NO = 5, UCHIWAKE_NO = 2 }, new { BUKEN_NO = 5, UCHIWAKE_NO = 3 } });

            Assert.Equal("J020_UP_BUZAI_HENKAN.NORMAL", reply.Status);
            // Both replacements go in one call, in the order they were posted.
            Assert.Equal(new int?[] { 2, 3 }, Ints(Server.Params("BuzaiHenkan")["UdtIOBuzaiHenkan"], "UCHIWAKE_NO"));
        }

        [Fact]
        public void CopyBuken_sends_source_and_target_and_returns_the_lock_conflicts()
        {
            Server.Rows("BukenCopy", new[] { new { BUKEN_NO = 10, LOGIN_ID = "other" } });

            Reply reply = Server.Post("J030_PjBkCopy.svc/CopyBuken",
                new { FromPjBkNo = 10, ToProjectNo = 2, BukenCode = "M-2", SelectInf = new[] { new { PROJECT_NO = 1, BUKEN_NO = 10 } } });

            Assert.Equal("J030_PJBK_COPY.SUCCESS", reply.Status);
            Assert.Equal("other", (string)reply.Json.Single()["LOGIN_ID"]);
            JObject prms = Server.Params("BukenCopy");
            // FromPjBkNo, ToProjectNo and BukenCode are sent as BUKEN_NO, PROJECT_NO and
            // MITSUMORICODE_TXT, and the conflict rows come back in the reply.
            Assert.Equal(10, (int)prms["BUKEN_NO"]);
            Assert.Equal(2, (int)prms["PROJECT_NO"]);
            Assert.Equal("M-2", (string)prms["MITSUMORICODE_TXT"]);
            Assert.Equal(10, (int)prms["UdtIOProjectBukenInf"].Single()["BUKEN_NO"]);
        }

        [Fact]
        public void GetColPattern_reads_the_patterns_of_the_screen()
        {
            Server.Rows("ReadColumnPattern", new[] { new { COLUMN_PATTERN_NO = 3 } });

            Reply reply = Server.Post("X030_DispColPattern.svc/GetColPattern", new { LoginId = "u1", GamenId = "E010", GamenModeKbn = 1 });

            Assert.Equal("X030_GET_COL_PATTERN.SUCCESS", reply.Status);
            Assert.Equal(3, (int)reply.Json.Single()["COLUMN_PATTERN_NO"]);
            JObject prms = Server.Params("ReadColumnPattern");
            // LoginId from the body is sent as SEARCH_LOGIN_ID; no caller login is posted here.
            Assert.Equal("u1", (string)prms["SEARCH_LOGIN_ID"]);
            Assert.Equal("E010", (string)prms["GAMEN_ID"]);
            Assert.Equal(1, (int)prms["GAMEN_MODE_KBN"]);
        }
    }
}
