using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Estimate sub-screens, reports, summaries and simulations through the running host
    /// </summary>
    public class EstimateReportsTests
    {
        public EstimateReportsTests()
        {
            // xUnit builds one instance per test, so state from the previous test is cleared here.
            Server.Reset();
        }

        /// <summary>Places the rows, posts and checks the status; returns the reply's JSON</summary>
        private static JToken Read(string proc, object rows, string path, object body, string status)
        {
            // The rows go in place before the post, so the procedure returns them on this call.
            Server.Rows(proc, rows);
            // Every post is made as "me", which the services pass on as LOGIN_ID.
            Reply reply = Server.Post(path, body, "me");
            Assert.Equal(status, reply.Status);
            return reply.Json;
        }

        private static object[] Rows(string column, params object[] values)
        {
            // One JObject per value, so the column keeps the value's JSON type: 7L is a number,
            // "roof" a string.
            return values.Select(v => (object)new JObject { [column] = JToken.FromObject(v) }).ToArray();
        }

        private static string[] Values(JToken json, string column)
        {
            // Values are compared as text: 100m comes back as "100", true as "True", a null as
            // null.
            return json.Select(r => (string)r[column]).ToArray();
        }

        // ---- main paths: one a service ----

        [Fact]
        public void E014_GetGaibuMeisai_returns_the_rows_of_the_line_sent()
        {
            JToken json = Read("ReadGaibuMeisaiDetailList", Rows("MEISAI_NO", 7L, 8L), "E014_MeisaiShosai.svc/GetGaibuMeisai",
                new { BUKEN_NO = 3, MEISAI_NO = 7 }, "E014_GET_MEISAI_SHOSAI_LIST.NORMAL_END");

            // MEISAI_NO 7 is sent, yet both rows come back; the service passes on whatever the
            // procedure returns.
            Assert.Equal(new[] { "7", "8" }, Values(json, "MEISAI_NO"));
            JObject prms = Server.Params("ReadGaibuMeisaiDetailList");
            Assert.Equal(3, (int)prms["BUKEN_NO"]);
            Assert.Equal("me", (string)prms["LOGIN_ID"]);
        }

        [Fact]
        public void E016_WriteMstKeisanPattern_sends_the_patterns_in_one_table()
        {
            Reply reply = Server.Post("E016_MstKeisanPattern.svc/WriteMstKeisanPattern", new[] { new { KEISAN_PATTERN_NM = "a" } });

            Assert.Equal("E016_WRITE_KEISAN_PATTERN.SEIJO", reply.Status);
            Assert.Equal("a", (string)Server.Params("WriteMstMainteKeisanPattern")["UdtMstKeisanPattern"][0]["KEISAN_PATTERN_NM"]);
        }

        [Fact]
        public void E020_CalcIshikimonoJido_sends_the_setting_as_a_one_row_table()
        {
            JToken json = Read("WriteIshikimonoKeisan", Rows("MEISAI_NO", 5L), "E020_Ishikimono.svc/CalcIshikimonoJido",
                new { RowInsertKbn = 1, MotoTeiKbn = new[] { new { MOTO_TEI_KBN = 2 } } }, "E020_CALC_ISHHIKIMONO_JIDO.SEIJO");

            Assert.Equal(new[] { "5" }, Values(json, "MEISAI_NO"));
            JObject prms = Server.Params("WriteIshikimonoKeisan");
            // The setting is sent as a table holding exactly one row.
            Assert.Single(prms["UdtIshikimonoSettingPrm"]);
            Assert.Equal(2, (int)prms["UdtMotoTeiKbnPrm"][0]["MOTO_TEI_KBN"]);
            Assert.Equal(1, (int)prms["ROW_INSERT_KBN"]);
        }

        [Fact]
        public void E044_GetMstBuiList_returns_the_parts_of_the_generation()
        {
            JToken json = Read("ReadMstMainteBuiList", Rows("BUI_NM", "roof", "wall"), "E044_MstBui.svc/GetMstBuiList", 2, "E044_GET_BUI_LIST.SEIJO");

            Assert.Equal(new[] { "roof", "wall" }, Values(json, "BUI_NM"));
            Assert.Equal(2, (int)Server.Params("ReadMstMainteBuiList")["SEDAI_NO"]);
        }

        [Fact]
        public void E045_WriteMstMainteKenMeisho_sends_the_names_through_the_symetec_access()
        {
            Reply reply = Server.Post("E045_MstKenMeisho.svc/WriteMstMainteKenMeisho", new[] { new { SEDAI_NO = 1, KEN_MEISHO_NM = "n" } });

            Assert.Equal("E045_WRITE_MST_KEN_MEISHO.SUCCESS", reply.Status);
            Assert.Equal("n", (string)Server.Params("WriteMstMainteKenMeisho")["UdtMstKenMeisho"][0]["KEN_MEISHO_NM"]);
        }

        [Fact]
        public void E046_GetShuKaSaimokuTree_sends_the_generation_and_the_keys()
        {
            JToken json = Read("ReadMstMainteShuKaSaimokuTree", Rows("KAMOKU_CD", "K1"), "E046_MstKenTekiyo.svc/GetShuKaSaimokuTree",
                new { SEDAI_NO = 4, ShumokuKamokuSaimokuPrm = new[] { new { SHUMOKU_CD = "S" } } }, "E046_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.SUCCESS");

            Assert.Equal(new[] { "K1" }, Values(json, "KAMOKU_CD"));
            JObject prms = Server.Params("ReadMstMainteShuKaSaimokuTree");
            Assert.Equal(4, (int)prms["SEDAI_NO"]);
            Assert.Equal("S", (string)prms["UdtShumokuKamokuSaimokuPrm"][0]["SHUMOKU_CD"]);
        }

        [Fact]
        public void E047_GetMstBubunList_returns_the_rows()
        {
            JToken json = Read("ReadMstMainteBubunList", Rows("BUBUN_NM", "b"), "E047_MstBubun.svc/GetMstBubunList", 1, "E047_GET_BUBUN_LIST.SUCCESS");

            Assert.Equal(new[] { "b" }, Values(json, "BUBUN_NM"));
        }

        [Fact]
        public void E048_GetMstTypeList_returns_the_rows()
        {
            JToken json = Read("ReadMstMainteTypeList", Rows("TYPE_NM", "t"), "E048_MstType.svc/GetMstTypeList", 1, "E048_GET_TYPE_LIST.SUCCESS");

            Assert.Equal(new[] { "t" }, Values(json, "TYPE_NM"));
        }

        [Fact]
        public void E049_GetMstHeyaList_returns_the_rooms()
        {
            JToken json = Read("ReadMstMainteHeyaList", Rows("HEYA_NM", "h"), "E049_MstHeya.svc/GetMstHeyaList", 1, "E049_GET_HEYA_LIST.NORMAL");

            Assert.Equal(new[] { "h" }, Values(json, "HEYA_NM"));
        }

        [Fact]
        public void E050_WriteMstMainteKenTanka_sends_the_prices()
        {
            Reply reply = Server.Post("E050_MstKenTankaMeisaiInf.svc/WriteMstMainteKenTanka", new[] { new { SEDAI_NO = 1, TANKA = 12.5m } });

            Assert.Equal("E050_WRITE_MST_KEN_TANKA.NORMAL", reply.Status);
            Assert.Equal(12.5m, (decimal)Server.Params("WriteMstMainteKenTanka")["UdtMstKenTankaMeisaiInf"][0]["TANKA"]);
        }

        [Fact]
        public void E055_GetMstGaibuTankaList_sends_every_filter()
        {
            JToken json = Read("ReadMstMainteGaibuTankaList", Rows("TANKA", 100m), "E055_MstGaibuTanka.svc/GetMstGaibuTankaList",
                new { GAIBU_TANKA_KBN = 1, UNYO_YM = "202601", GAIBU_SAIBUNRUI_CODE_TXT = "s" }, "E055_GET_MST_GAIBU_TANKA_LIST.OK");

            Assert.Equal(new[] { "100" }, Values(json, "TANKA"));
            JObject prms = Server.Params("ReadMstMainteGaibuTankaList");
            Assert.Equal("202601", (string)prms["UNYO_YM"]);
            Assert.Equal("s", (string)prms["GAIBU_SAIBUNRUI_CODE_TXT"]);
            // A filter not sent reaches the procedure as null, not as a missing parameter.
            Assert.Equal(JTokenType.Null, prms["GAIBU_DAIBUNRUI_CODE_TXT"].Type);
        }

        [Fact]
        public void E120_SetMeisaiGakushu_sends_the_lines_and_the_company()
        {
            Reply reply = Server.Post("E120_MeisaiGakushuToroku.svc/SetMeisaiGakushu",
                new { torokuKaishaNo = 9, torokusuruMotoTeiKbn = 1, meisaiPrm = new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 2, MEISAI_NO = 3 } } });

            Assert.Equal("E120_SET_MEISAI_GAKUSHU.NORMAL", reply.Status);
            JObject prms = Server.Params("WriteMeisaiGakushu");
            Assert.Equal(9, (int)prms["TOROKU_KAISHA_NO"]);
            Assert.Equal(3, (long)prms["UdtKeyBukenUchiwakeMeisaiPrm"][0]["MEISAI_NO"]);
        }

        [Fact]
        public void G020_GetShizaiBunruiList_sends_the_breakdowns_and_the_key()
        {
            JToken json = Read("ReadShizaiBunruiList", Rows("KINGAKU", 10m), "G020_ShizaiBunruiHyo.svc/GetShizaiBunruiList",
                new { BukenNo = 1, MotoTeiKbn = 0, ShukeiKey = 2, ReadUchiwakeTreeRet = new[] { new { UCHIWAKE_NO = 5 } } }, "G020_GET_SIZAI_BUNRUI_LIST.GETE_SIZE_NORMAL");

            Assert.Equal(new[] { "10" }, Values(json, "KINGAKU"));
            JObject prms = Server.Params("ReadShizaiBunruiList");
            Assert.Equal(2, (int)prms["SHUKEI_KEY"]);
            Assert.Equal(0, (int)prms["MOTO_TEI_KBN"]);
            Assert.Equal(5, (long)prms["UdtReadUchiwakeTreeRet"][0]["UCHIWAKE_NO"]);
        }

        [Fact]
        public void G030_GetShukeiList_sends_both_keys()
        {
            Read("ReadShukeiList", Rows("KINGAKU", 1m), "G030_ShukeiHyo.svc/GetShukeiList", new { BukenNo = 1, ShukeiKey1 = 3, ShukeiKey2 = 4 }, "G030_GET_SHUKEI_LIST.GETE_SIZE_NORMAL");

            JObject prms = Server.Params("ReadShukeiList");
            Assert.Equal(3, (int)prms["SHUKEI_KEY1"]);
            Assert.Equal(4, (int)prms["SHUKEI_KEY2"]);
        }

        [Fact]
        public void G040_GetMunebetsuShukei_puts_both_reads_in_one_answer_and_stops_at_a_failure()
        {
            // Read places only the second procedure's rows, so the first one's are set here.
            Server.Rows("ReadToubetsuKojiKomoku", Rows("KOJI_KOMOKU_NM", "k"));
            JToken json = Read("ReadToubetsuShukeiList", Rows("TOU_NO", 1, 2), "G040_MunebetsuShukeiHyo.svc/GetMunebetsuShukei", new { BUKEN_NO = 6 }, "G040_GET_MUNEBETSU_SHUKEI.GETE_SIZE_NORMAL");

            Assert.Equal("k", (string)json["KojiKomokuCol"][0]["KOJI_KOMOKU_NM"]);
            Assert.Equal(new[] { "1", "2" }, Values(json["KensakuKekaCol"], "TOU_NO"));

            Server.Reset();
            Server.Fails("ReadToubetsuKojiKomoku");
            Reply reply = Server.Post("G040_MunebetsuShukeiHyo.svc/GetMunebetsuShukei", new { BUKEN_NO = 6 });
            Assert.Equal("G040_GET_MUNEBETSU_SHUKEI.FAILED", reply.Status);
            // The second read must not run once the first has failed.
            Assert.Empty(Server.Calls("ReadToubetsuShukeiList"));
        }

        [Fact]
        public void G050_GetHikakuList_sends_all_six_slots()
        {
            Read("ReadHikakuList", Rows("BUKEN_NO", 1), "G050_HikakuHyo.svc/GetHikakuList", new { BukenNo0 = 1, BukenNo5 = 6, UchiwakeNoList0 = new[] { new { UCHIWAKE_NO = 2 } } }, "G050_GET_HIKAKU_LIST.Normal");

            JObject prms = Server.Params("ReadHikakuList");
            Assert.Equal(6, (int)prms["BUKEN_NO_5"]);
            Assert.Single(prms["UdtReadUchiwakeTreeRet"]);
            // Slots not sent still go as empty tables. Slot 0 has no suffix and slot 3 gets "_3".
            Assert.Empty(prms["UdtReadUchiwakeTreeRet_3"]);
        }

        [Fact]
        public void G060_GetBunsekiHyo_returns_the_rows()
        {
            JToken json = Read("ReadBunsekiHyoAll", Rows("BUKEN_NO", 2), "G060_BunsekiHyo.svc/GetBunsekiHyo", new { bukenNo = 2, inMotoTeiKbn = 1 }, "G060_GET_BUNSEKIHYO_LIST.SUCCESS");

            Assert.Equal(new[] { "2" }, Values(json, "BUKEN_NO"));
            // inMotoTeiKbn reaches the procedure as CLEAR_FLG.
            Assert.Equal(1, (int)Server.Params("ReadBunsekiHyoAll")["CLEAR_FLG"]);
        }

        [Fact]
        public void G090_ReadTotalShokeihiAndRT_answers_one_row_and_calls_more_no_data()
        {
            JToken json = Read("ReadTotalShokeihiAndRT", new[] { new { TOTAL_SHOKEIHI = 100m, RT = 0.5m } }, "G090_BunsekiBukenHikakuhyoOut.svc/ReadTotalShokeihiAndRT",
                new { BUKEN_NO = 1, MOTO_TEI_KBN = 0 }, "G090_WRITE_BUNSEKI_SUBJECT.NORMAL");
            Assert.Equal(100m, (decimal)json["TOTAL_SHOKEIHI"]);

            // Two rows give ERR_NODATA, yet the first row is still answered.
            json = Read("ReadTotalShokeihiAndRT", Rows("RT", 1m, 2m), "G090_BunsekiBukenHikakuhyoOut.svc/ReadTotalShokeihiAndRT",
                new { BUKEN_NO = 1 }, "G090_WRITE_BUNSEKI_SUBJECT.ERR_NODATA");
            Assert.Equal(1m, (decimal)json["RT"]);
        }

        [Fact]
        public void H040_GetExcelTeikyoList_returns_the_settings_of_the_kind_asked()
        {
            JToken json = Read("ReadExcelTeikyoList", Rows("EXCEL_TEIKYO_NO", 4), "H040_ExcelFileTeikyo.svc/GetExcelTeikyoList", true, "H040_EXCEL_FILE_TEIKYO.SUCCESS");

            Assert.Equal(new[] { "4" }, Values(json, "EXCEL_TEIKYO_NO"));
            Assert.True((bool)Server.Params("ReadExcelTeikyoList")["MITSUMORISHO_FLG"]);
        }

        [Fact]
        public void H080_readShitamitsumoriTorikomiList_sends_the_key_as_a_one_row_table()
        {
            JToken json = Read("ReadShitamitsumoriTorikomiList", Rows("MEISAI_NO", 3L), "H080_MitsumoriGyoshaHikakuhyo.svc/readShitamitsumoriTorikomiList",
                new { BUKEN_NO = 1, UCHIWAKE_NO = 2 }, "H080_MITSUMORI_GYOSHA_HIKAKUHYO.NORMAL");

            Assert.Equal(new[] { "3" }, Values(json, "MEISAI_NO"));
            Assert.Equal(2, (long)Server.Params("ReadShitamitsumoriTorikomiList")["UdtKeyBukenUchiwakePrm"].Single()["UCHIWAKE_NO"]);
        }

        [Fact]
        public void OP1_GetTatemono_returns_the_buildings()
        {
            Server.Rows("ReadTatemono", Rows("TATEMONO_NM", "A"));

            // The body "null" is JSON null, which the parameterless read accepts.
            Reply reply = Server.Post("OP1_ExportTsv.svc/GetTatemono", "null");

            Assert.Equal(new[] { "A" }, Values(reply.Json, "TATEMONO_NM"));
            // The read runs exactly once per request.
            Assert.Single(Server.Calls("ReadTatemono"));
        }

        [Fact]
        public void E015_GetSearchUchiwakeList_sends_the_search_as_tables()
        {
            JToken json = Read("SearchUchiwakeMeisaiList", Rows("UCHIWAKE_NO", 4L), "E015_UchiwakeMeisaiKensakuChikan.svc/GetSearchUchiwakeList",
                new { KeyBukenUchiwakeMeisai = new { BUKEN_NO = 1 }, UchiMeiSearchJoukenList = new[] { new { JOKEN_SHITEI_INPUT = "UCHIWAKE_SU" } } }, "E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL");

            Assert.Equal(new[] { "4" }, Values(json, "UCHIWAKE_NO"));
            JObject prms = Server.Params("SearchUchiwakeMeisaiList");
            Assert.Equal(1, (int)prms["UdtKeyBukenUchiwakeMeisaiPrm"].Single()["BUKEN_NO"]);
            // One condition gives one row in each of the two condition tables.
            Assert.Single(prms["UdtUchiwakeMeisaiSearchJoken"]);
            Assert.Single(prms["UdtUchiwakeMeisaiSearchTable"]);
        }

        [Fact]
        public void E100_Read_HyoshiList_returns_the_cover_sheets()
        {
            JToken json = Read("ReadHyoshiList", Rows("HYOSHI_NO", 1, 2), "E100_Hyoshi.svc/Read_HyoshiList", 3, "E100_HYOSHI_INSATSU.RET_OK");

            Assert.Equal(new[] { "1", "2" }, Values(json, "HYOSHI_NO"));
            Assert.Equal(3, (int)Server.Params("ReadHyoshiList")["BUKEN_NO"]);
        }

        [Fact]
        public void E100_Create_HyoshiData_sends_the_new_sheet_and_returns_its_key()
        {
            JToken json = Read("CreateHyoshiData", Rows("SERCHKEY_NO", 7L), "E100_Hyoshi.svc/Create_HyoshiData",
                new { BUKEN_NO = 3, HYOSHI_NM = "cover" }, "E100_HYOSHI_INSATSU.RET_OK");

            Assert.Equal(new[] { "7" }, Values(json, "SERCHKEY_NO"));
            JToken row = Server.Params("CreateHyoshiData")["UdtHyoshiCreatePrm"].Single();
            Assert.Equal(3, (int)row["BUKEN_NO"]);
            Assert.Equal("cover", (string)row["HYOSHI_NM"]);
        }

        [Fact]
        public void F010_GetSimulationTree_sends_the_two_level_keys()
        {
            JToken json = Read("ReadSimulationTree", Rows("UCHIWAKE_NO", 9L), "F010_Simulation.svc/GetSimulationTree",
                new { bukenNo = 1, kaisoKey1 = 2, kaisoKey2 = 3 }, "F010_GET_SIMULATION_TREE.F010_00");

            Assert.Equal(new[] { "9" }, Values(json, "UCHIWAKE_NO"));
            JObject prms = Server.Params("ReadSimulationTree");
            Assert.Equal(2, (int)prms["KAISO_KEY1"]);
            Assert.Equal(3, (int)prms["KAISO_KEY2"]);
        }

        [Fact]
        public void G010_GetPrintSeteiData_turns_a_stored_minus_one_into_null_and_a_null_header_kind_into_minus_one()
        {
            JToken json = Read("ReadPrintSetei", new[] { new { BUKEN_NO = 5, SOTO_LINE_STYLE_KBN = -1, UCHI_LINE_STYLE_KBN = 2, HEADER_PRT_KBN = (int?)null } },
                "G010_MitsumoriShoshiki.svc/GetPrintSeteiData", 5, "G010_GET_PRINT_SETTEI_DATA.OK");

            JToken row = json["printsetei"].Single();
            // A stored -1 becomes null in the reply.
            Assert.Equal(JTokenType.Null, row["SOTO_LINE_STYLE_KBN"].Type);
            Assert.Equal(2, (int)row["UCHI_LINE_STYLE_KBN"]);
            // A stored null becomes -1.
            Assert.Equal(-1, (int)row["HEADER_PRT_KBN"]);
            // The project's own rows were found, so the master is never read.
            Assert.Empty(Server.Calls("ReadMstMaintePrintSetei"));
        }


        [Fact]
        public void G010_GetShiteiUchiwakeTree_answers_the_breakdowns_of_the_project()
        {
            JToken json = Read("ReadUchiwakeTreeShitei", new[] { new { BUKEN_NO = 5, UCHIWAKE_NO = 10L, UCHIWAKE_NM = "roof" }, new { BUKEN_NO = 5, UCHIWAKE_NO = 11L, UCHIWAKE_NM = "wall" } },
                "G010_MitsumoriShoshiki.svc/GetShiteiUchiwakeTree", new { BukenNo = 5 }, "G010_GET_BUKKEN_UCHIWAKE_TREE.OK");

            Assert.Equal(new[] { "10", "11" }, Values(json, "UCHIWAKE_NO"));
            Assert.Equal(new[] { "roof", "wall" }, Values(json, "UCHIWAKE_NM"));
            Assert.Equal(5, (int)Server.Params("ReadUchiwakeTreeShitei")["BUKEN_NO"]);
        }
        [Fact]
        public void H070_ReadShitaMitsumori_sends_the_tree_and_the_kind()
        {
            JToken json = Read("ReadShitaMitsumori", Rows("UCHIWAKE_NO", 3L), "H070_ShitaMitsumoriFileTeikyo.svc/ReadShitaMitsumori",
                new { bukenNo = 1, motoTeiKbn = 0, uchiwakeTree = new[] { new { UCHIWAKE_NO = 3 } } }, "H070_SHITAMITSUMORI_FILE_TEIKYO.NORMAL");

            Assert.Equal(new[] { "3" }, Values(json, "UCHIWAKE_NO"));
            Assert.Equal(3, (long)Server.Params("ReadShitaMitsumori")["UdtReadUchiwakeTreeRet"].Single()["UCHIWAKE_NO"]);
        }

        [Fact]
        public void N010_GetSokatsuHeiretsuKg_joins_the_headers_and_the_amounts()
        {
            Server.Rows("ReadSokatsuKingakuHeader", Rows("HEIRETSU_NM", "h1", "h2"));
            JToken json = Read("ReadSokatsuKingaku", Rows("KINGAKU", 300m), "N010_SokatsuHyo.svc/GetSokatsuHeiretsuKg", new { BUKEN_NO = 8 }, "N010_GET_SOKATSU_HEIRETSU_KG.SUCCESS");

            Assert.Equal(new[] { "h1", "h2" }, Values(json["SokatsuHeiretsu"], "HEIRETSU_NM"));
            Assert.Equal(new[] { "300" }, Values(json["SokatsuHeiUchiKg"], "KINGAKU"));
            Assert.Equal(8, (int)Server.Params("ReadSokatsuKingaku")["BUKEN_NO"]);
        }

        // ---- rules the services check ----

        [Fact]
        public void Master_reads_report_no_data_for_no_rows_and_failure_for_a_failed_procedure()
        {
            Assert.Equal("E044_GET_BUI_LIST.NODATA", Server.Post("E044_MstBui.svc/GetMstBuiList", 1).Status);
            Server.Fails("ReadMstMainteKenMeishoList");
            Assert.Equal("E045_GET_MST_KEN_MEISHO_LIST.FAILURE", Server.Post("E045_MstKenMeisho.svc/GetMstKenMeishoList", 1).Status);
            // A "null" body with no rows gives NO_DATA, not an error.
            Assert.Equal("E055_GET_MST_GAIBU_TANKA_TREE.NO_DATA", Server.Post("E055_MstGaibuTanka.svc/GetMstGaibuTankaTree", "null").Status);
        }

        [Fact]
        public void E120_SetGakushuKaisha_returns_the_number_given_and_null_without_a_row()
        {
            Server.Rows("WriteMstMeisaiGakushuKaisha", new[] { new { TOROKU_KAISHA_NO = 12 } });
            // A null number sent is replaced by the one the procedure returns.
            Assert.Equal(12, (int)Server.Post("E120_MeisaiGakushuToroku.svc/SetGakushuKaisha", new { TOROKU_KAISHA_NO = (int?)null }).Json);

            Server.Reset();
            // With no row the reply is JSON null, but the procedure is still called once.
            Assert.Equal(JTokenType.Null, Server.Post("E120_MeisaiGakushuToroku.svc/SetGakushuKaisha", new { }).Json.Type);
            Assert.Single(Server.Calls("WriteMstMeisaiGakushuKaisha"));
        }

        [Fact]
        public void G090_WriteBunsekiSubject_answers_the_new_row_for_a_new_subject_and_the_sent_one_otherwise()
        {
            Server.Rows("WriteBunsekiSubject", new[] { new { BUKEN_NO = 40 } });
            // With no BUKEN_NO sent, the procedure's row (40) is answered.
            Assert.Equal(40, (int)Server.Post("G090_BunsekiBukenHikakuhyoOut.svc/WriteBunsekiSubject", new { }).Json["BUKEN_NO"]);
            // A BUKEN_NO that was sent (7) is answered as is, whatever row comes back.
            Assert.Equal(7, (int)Server.Post("G090_BunsekiBukenHikakuhyoOut.svc/WriteBunsekiSubject", new { BUKEN_NO = 7 }).Json["BUKEN_NO"]);
            // Both requests reached the procedure.
            Assert.Equal(2, Server.Calls("WriteBunsekiSubject").Count);
        }

        [Fact]
        public void E015_WriteChikanUchiwakeList_drops_the_breakdown_amount_conditions_and_the_second_text()
        {
            Server.Post("E015_UchiwakeMeisaiKensakuChikan.svc/WriteChikanUchiwakeList", new
            {
                UchiMeiSearchJoukenList = new[] { "UCHIWAKE_SU", "MEISAI_SU", "UCHIWAKE_TN", "UCHIWAKE_KG", "MEISAI_KG" }.Select(j => new { JOKEN_SHITEI_INPUT = j }),
                UchiMeiSearchMojiList = new[] { "a", "b", "c" }.Select(m => new { SEARCH_MOJI = m }),
            });

            JObject prms = Server.Params("ChikanUchiwakeMeisaiList");
            // The UCHIWAKE_* conditions are dropped and the MEISAI_* ones are kept.
            Assert.Equal(new[] { "MEISAI_SU", "MEISAI_KG" }, Values(prms["UdtUchiwakeMeisaiSearchJoken"], "JOKEN_SHITEI_INPUT"));
            // The second of three texts is dropped: "a", "b", "c" become "a", "c".
            Assert.Equal(new[] { "a", "c" }, Values(prms["UdtUchiwakeMeisaiSearchMoji"], "SEARCH_MOJI"));
        }

        [Fact]
        public void E015_GetMeisaiRelationData_attaches_details_by_line_and_joins_the_paths()
        {
            Server.Rows("ReadMeisaiInfListByKey", Rows("MEISAI_NO", 1L, 2L));
            Server.Rows("ReadMeisaiDetailListByKey", new[]
            {
                new { MEISAI_NO = 1L, MEISAI_NM = "x", UCHIWAKE_NM_PATH = "A/", MEISAI_NM_PATH = "x" },
                new { MEISAI_NO = 2L, MEISAI_NM = "y", UCHIWAKE_NM_PATH = "B/", MEISAI_NM_PATH = "y" },
                new { MEISAI_NO = 2L, MEISAI_NM = "z", UCHIWAKE_NM_PATH = "C/", MEISAI_NM_PATH = "z" },
            });
            Server.Rows("ReadMeisaiTekiyoListByKey", new[] { new { MEISAI_NO = 2L, TEKIYO_NM = "t" } });

            Reply reply = Server.Post("E015_UchiwakeMeisaiKensakuChikan.svc/GetMeisaiRelationData", new[] { new { BUKEN_NO = 1, MEISAI_NO = 1 } });

            Assert.Equal("E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL", reply.Status);
            JToken second = reply.Json[1];
            Assert.Equal(new[] { "A/x", "B/y" }, Values(reply.Json, "MeisaiNmPath"));
            Assert.Equal(new[] { "y", "z" }, Values(second["MeisaiDetail"], "MEISAI_NM"));
            Assert.Equal(new[] { "t" }, Values(second["MeisaiTekiyo"], "TEKIYO_NM"));
            // A line without a tekiyo row gets an empty list, not null.
            Assert.Empty(reply.Json[0]["MeisaiTekiyo"]);
        }

        [Fact]
        public void E015_GetBukenCommentColorList_drops_colour_minus_one_and_keeps_null()
        {
            JToken json = Read("ReadBukenCommentColorList", new object[] { new { COMMENT_COLOR = -1 }, new { COMMENT_COLOR = 3 }, new { COMMENT_COLOR = (int?)null } },
                "E015_UchiwakeMeisaiKensakuChikan.svc/GetBukenCommentColorList", new { BukenNo = 1 }, "E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL");
            // -1 is dropped and null is kept.
            Assert.Equal(new[] { "3", null }, Values(json, "COMMENT_COLOR"));

            // When only -1 rows come back, nothing is left and the status is NO_DATA.
            Read("ReadBukenCommentColorList", Rows("COMMENT_COLOR", -1), "E015_UchiwakeMeisaiKensakuChikan.svc/GetBukenCommentColorList", new { BukenNo = 1 }, "E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NO_DATA");
        }

        [Fact]
        public void E100_Update_HyoshiTenkai_sends_one_kind_for_each_box_ticked()
        {
            Reply reply = Server.Post("E100_Hyoshi.svc/Update_HyoshiTenkai", new { BUKEN_NO = 1, HYOSHI_NO = 2, chk_moto = true, chk_tei = false, chk_yobi3 = true, chk_name = true });

            Assert.Equal("E100_HYOSHI_INSATSU.RET_OK", reply.Status);
            JObject prms = Server.Params("UpdateHyoshiTenkai");
            // chk_moto sends 0 and chk_yobi3 sends 4; an unticked box sends nothing.
            Assert.Equal(new[] { "0", "4" }, Values(prms["UdtMotoTeiKbnPrm"], "MOTO_TEI_KBN"));
            Assert.True((bool)prms["CHK_NAME"]);
        }

        [Fact]
        public void F010_GetSimulationData2_fills_every_list_and_answers_null_when_one_read_fails()
        {
            Server.Rows("ReadMeisaiDetailYukoList2", Rows("MEISAI_NO", 1L));
            Server.Rows("ReadSimKohiDetailList", Rows("MEISAI_NO", 2L));
            Server.Rows("ReadUchiwakeInfList", Rows("UCHIWAKE_NO", 3L));
            object key = new { bukenNo = 1, inMotoTeiKbn = 0, outMotoTeiKbn = 1, shukeiKey1 = 5 };
            Reply reply = Server.Post("F010_Simulation.svc/GetSimulationData2", key);

            Assert.Equal("F010_GET_SIMULATION_DATA.F010_00", reply.Status);
            Assert.Equal(new[] { "1" }, Values(reply.Json["meisaiDetailYukoList"], "MEISAI_NO"));
            Assert.Equal(new[] { "2" }, Values(reply.Json["kohiDetailList"], "MEISAI_NO"));
            Assert.Equal(new[] { "3" }, Values(reply.Json["UchiwakeInfList"], "UCHIWAKE_NO"));
            // KAISO_KBN 2 is sent although the request has no such value.
            Assert.Equal(2, (int)Server.Params("ReadUchiwakeInfList")["KAISO_KBN"]);
            // The in and out kinds go together in one table.
            Assert.Equal(new[] { "0", "1" }, Values(Server.Params("ReadSimIshikiDetailList")["UdtMotoTeiKbnPrm"], "MOTO_TEI_KBN"));

            Server.Fails("ReadSetsubiSimulationList");
            reply = Server.Post("F010_Simulation.svc/GetSimulationData2", key);
            // One failed read among many makes the whole answer F010_01 with a JSON null body.
            Assert.Equal("F010_GET_SIMULATION_DATA.F010_01", reply.Status);
            Assert.Equal(JTokenType.Null, reply.Json.Type);
        }

        [Fact]
        public void F010_GetGenkashukeiT_echoes_the_keys_reads_equipment_under_key_12_and_reports_the_last_read()
        {
            // This read fails, yet the status is F010_00, because it follows the last read.
            Server.Fails("ReadGenkashukei");
            Server.Rows("ReadSetsubiGenkashukeiT", Rows("GENKA_KG", 50m));
            Reply reply = Server.Post("F010_Simulation.svc/GetGenkashukeiT", new { bukenNo = 4, inMotoTeiKbn = 0, outMotoTeiKbn = 1, shukeiKey1 = 7 });

            Assert.Equal("F010_GET_SIMULATION_TREE.F010_00", reply.Status);
            Assert.Equal(4, (int)reply.Json["BukenNo"]);
            Assert.Equal(7, (int)reply.Json["ShukeiKey"]);
            Assert.Equal(new[] { "50" }, Values(reply.Json["GenkaShukeiList"], "GENKA_KG"));
            // shukeiKey1 was 7, but the equipment read always gets 12.
            Assert.Equal(12, (int)Server.Params("ReadSetsubiGenkashukeiT")["SHUKEIKEY1"]);

            Server.Reset();
            // The Get reply, posted back as text, must fit Write unchanged.
            Assert.Equal("F010_UPDATE_SIMULATION_DATA.F010_00", Server.Post("F010_Simulation.svc/WriteGenkashukeiT", reply.Json.ToString()).Status);
            JObject prms = Server.Params("WriteSetsubiGenkashukeiT");
            Assert.Equal(7, (int)prms["SHUKEIKEY1"]);
            Assert.Equal(new[] { "50" }, Values(prms["UdtIOSimulationGenkashukeiT"], "GENKA_KG"));
        }

        [Fact]
        public void G010_GetPrintSeteiData_falls_back_to_the_master_rows_stamped_with_the_project()
        {
            Server.Rows("ReadMstMaintePrintSetei", Rows("SOTO_LINE_STYLE_KBN", 1));
            // The master rows carry BUKEN_NO 0; the reply stamps them with the project.
            Server.Rows("ReadMstUchiwakeKigoList", Rows("BUKEN_NO", 0));
            JToken json = Server.Post("G010_MitsumoriShoshiki.svc/GetPrintSeteiData", 5).Json;

            Assert.Equal(new[] { "5" }, Values(json["printsetei"], "BUKEN_NO"));
            // The copied master rows are marked UPDATE_CD "I".
            Assert.Equal(new[] { "I" }, Values(json["printsetei"], "UPDATE_CD"));
            Assert.Equal(new[] { "5" }, Values(json["kigoInfo"], "BUKEN_NO"));

            Server.Reset();
            Server.Fails("ReadPrintSetei");
            Reply reply = Server.Post("G010_MitsumoriShoshiki.svc/GetPrintSeteiData", 5);
            Assert.Equal("G010_GET_PRINT_SETTEI_DATA.E", reply.Status);
            // The detail read is skipped once the setting read fails.
            Assert.Empty(Server.Calls("ReadPrintSeteiDetail"));

            Server.Reset();
            Server.Fails("ReadMstUchiwakeKigoList");
            Assert.Equal("G010_GET_PRINT_SETTEI_DATA.E", Server.Post("G010_MitsumoriShoshiki.svc/GetPrintSeteiData", 5).Status);
        }

        [Fact]
        public void G010_GetUchiwakeKigoSeteiData_answers_its_error_when_the_level_master_read_fails()
        {
            Server.Fails("ReadMstMaintePrintKaisoSetei");

            Assert.Equal("G010_GET_PRINT_SETTEI_DATA.E", Server.Post("G010_MitsumoriShoshiki.svc/GetUchiwakeKigoSeteiData", 5).Status);
        }

        [Fact]
        public void H070_MergeKaiHantei_marks_each_breakdown_from_its_first_judgement_and_clears_the_path()
        {
            // The same two rows answer every call, so each breakdown takes the first flag, true.
            Server.Rows("CheckUchiwakeMeisaiKaiHantei", new[] { new { KAIHANTEI_FLG = true }, new { KAIHANTEI_FLG = false } });
            Reply reply = Server.Post("H070_ShitaMitsumoriFileTeikyo.svc/MergeKaiHantei",
                new { UchiwakeTreeList = new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 10, UCHIWAKE_NO_PATH = "p" }, new { BUKEN_NO = 1, UCHIWAKE_NO = 11, UCHIWAKE_NO_PATH = "q" } } });

            Assert.Equal("H070_GET_KAI_HANTEI.NORMAL", reply.Status);
            // KAIHANTEI_FLG is answered as KARAGYO_FLG.
            Assert.Equal(new[] { "True", "True" }, Values(reply.Json, "KARAGYO_FLG"));
            Assert.Equal(new string[] { null, null }, Values(reply.Json, "UCHIWAKE_NO_PATH"));
            // One call per breakdown, each with a one-row table.
            Assert.Equal(new[] { 10L, 11L }, Server.Calls("CheckUchiwakeMeisaiKaiHantei").Select(c => (long)c["Params"]["UdtUchiwakemeisaiKaiJugde"].Single()["UCHIWAKE_NO"]));
        }

        [Fact]
        public void H070_UpdateUchiwake_writes_only_the_breakdowns_whose_status_changed()
        {
            Server.Rows("ReadUchiwakeInfListBukenKey", new[] { new { UCHIWAKE_NO = 10L, STATUS_KBN = 1 }, new { UCHIWAKE_NO = 11L, STATUS_KBN = 1 } });
            Reply reply = Server.Post("H070_ShitaMitsumoriFileTeikyo.svc/UpdateUchiwake",
                new { UchiwakeTreeList = new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 10, STATUS_KBN = 1 }, new { BUKEN_NO = 1, UCHIWAKE_NO = 11, STATUS_KBN = 2 }, new { BUKEN_NO = 1, UCHIWAKE_NO = 12, STATUS_KBN = 3 } } });

            Assert.Equal("H070_GET_UPDATE_UCHIWAKE.NORMAL", reply.Status);
            // 10 is unchanged and 12 has no stored row; only 11 (1 to 2) is written.
            JToken row = Server.Params("WriteMitsumori")["UdtIOUchiwakeInf"].Single();
            Assert.Equal(11, (long)row["UCHIWAKE_NO"]);
            Assert.Equal(2, (int)row["STATUS_KBN"]);
            Assert.Equal("U", (string)row["UPDATE_CD"]);

            Server.Reset();
            Server.Post("H070_ShitaMitsumoriFileTeikyo.svc/UpdateUchiwake", new { UchiwakeTreeList = new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 10 } } });
            // Without stored rows nothing is written.
            Assert.Empty(Server.Calls("WriteMitsumori"));

            Server.Fails("ReadUchiwakeInfListBukenKey");
            // A failed read of the stored rows gives FAILED.
            Assert.Equal("H070_GET_UPDATE_UCHIWAKE.FAILED", Server.Post("H070_ShitaMitsumoriFileTeikyo.svc/UpdateUchiwake", new { UchiwakeTreeList = new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 10 } } }).Status);
        }

        [Fact]
        public void N010_GetSokatsuHeiretsuKg_answers_null_and_skips_the_amounts_when_the_headers_fail()
        {
            Server.Fails("ReadSokatsuKingakuHeader");
            Reply reply = Server.Post("N010_SokatsuHyo.svc/GetSokatsuHeiretsuKg", new { BUKEN_NO = 8 });

            Assert.Equal("N010_GET_SOKATSU_HEIRETSU_KG.SQL_ERROR", reply.Status);
            Assert.Equal(JTokenType.Null, reply.Json.Type);
            // The amounts are not read once the headers have failed.
            Assert.Empty(Server.Calls("ReadSokatsuKingaku"));
        }
    }
}
