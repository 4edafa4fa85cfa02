using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Issue 7: estimate sub-screens, reports, summaries and simulations through the running host
    /// </summary>
    public class EstimateReportsTests
    {
        public EstimateReportsTests()
        {
            Server.Reset();
        }

        /// <summary>Places the rows, posts and checks the status; returns the reply's JSON</summary>
        private static JToken Read(string proc, object rows, string path, object body, string status)
        {
            Server.Rows(proc, rows);
            Reply reply = Server.Post(path, body, "me");
            Assert.Equal(status, reply.Status);
            return reply.Json;
        }

        private static object[] Rows(string column, params object[] values)
        {
            return values.Select(v => (object)new JObject { [column] = JToken.FromObject(v) }).ToArray();
        }

        private static string[] Values(JToken json, string column)
        {
            return json.Select(r => (string)r[column]).ToArray();
        }

        // ---- main paths: one a service ----

        [Fact]
        public void E014_GetGaibuMeisai_returns_the_rows_of_the_line_sent()
        {
            JToken json = Read("ReadGaibuMeisaiDetailList", Rows("MEISAI_NO", 7L, 8L), "E014_MeisaiShosai.svc/GetGaibuMeisai",
                new { BUKEN_NO = 3, MEISAI_NO = 7 }, "E014_GET_MEISAI_SHOSAI_LIST.NORMAL_END");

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
            Server.Rows("ReadToubetsuKojiKomoku", Rows("KOJI_KOMOKU_NM", "k"));
            JToken json = Read("ReadToubetsuShukeiList", Rows("TOU_NO", 1, 2), "G040_MunebetsuShukeiHyo.svc/GetMunebetsuShukei", new { BUKEN_NO = 6 }, "G040_GET_MUNEBETSU_SHUKEI.GETE_SIZE_NORMAL");

            Assert.Equal("k", (string)json["KojiKomokuCol"][0]["KOJI_KOMOKU_NM"]);
            Assert.Equal(new[] { "1", "2" }, Values(json["KensakuKekaCol"], "TOU_NO"));

            Server.Reset();
            Server.Fails("ReadToubetsuKojiKomoku");
            Reply reply = Server.Post("G040_MunebetsuShukeiHyo.svc/GetMunebetsuShukei", new { BUKEN_NO = 6 });
            Assert.Equal("G040_GET_MUNEBETSU_SHUKEI.FAILED", reply.Status);
            Assert.Empty(Server.Calls("ReadToubetsuShukeiList"));
        }

        [Fact]
        public void G050_GetHikakuList_sends_all_six_slots()
        {
            Read("ReadHikakuList", Rows("BUKEN_NO", 1), "G050_HikakuHyo.svc/GetHikakuList", new { BukenNo0 = 1, BukenNo5 = 6, UchiwakeNoList0 = new[] { new { UCHIWAKE_NO = 2 } } }, "G050_GET_HIKAKU_LIST.Normal");

            JObject prms = Server.Params("ReadHikakuList");
            Assert.Equal(6, (int)prms["BUKEN_NO_5"]);
            Assert.Single(prms["UdtReadUchiwakeTreeRet"]);
            Assert.Empty(prms["UdtReadUchiwakeTreeRet_3"]);
        }

        [Fact]
        public void G060_GetBunsekiHyo_returns_the_rows()
        {
            JToken json = Read("ReadBunsekiHyoAll", Rows("BUKEN_NO", 2), "G060_BunsekiHyo.svc/GetBunsekiHyo", new { bukenNo = 2, inMotoTeiKbn = 1 }, "G060_GET_BUNSEKIHYO_LIST.SUCCESS");

            Assert.Equal(new[] { "2" }, Values(json, "BUKEN_NO"));
            Assert.Equal(1, (int)Server.Params("ReadBunsekiHyoAll")["CLEAR_FLG"]);
        }

        [Fact]
        public void G090_ReadTotalShokeihiAndRT_answers_one_row_and_calls_more_no_data()
        {
            JToken json = Read("ReadTotalShokeihiAndRT", new[] { new { TOTAL_SHOKEIHI = 100m, RT = 0.5m } }, "G090_BunsekiBukenHikakuhyoOut.svc/ReadTotalShokeihiAndRT",
                new { BUKEN_NO = 1, MOTO_TEI_KBN = 0 }, "G090_WRITE_BUNSEKI_SUBJECT.NORMAL");
            Assert.Equal(100m, (decimal)json["TOTAL_SHOKEIHI"]);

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

            Reply reply = Server.Post("OP1_ExportTsv.svc/GetTatemono", "null");

            Assert.Equal(new[] { "A" }, Values(reply.Json, "TATEMONO_NM"));
            Assert.Single(Server.Calls("ReadTatemono"));
        }

        // ---- rules the services check ----

        [Fact]
        public void Master_reads_report_no_data_for_no_rows_and_failure_for_a_failed_procedure()
        {
            Assert.Equal("E044_GET_BUI_LIST.NODATA", Server.Post("E044_MstBui.svc/GetMstBuiList", 1).Status);
            Server.Fails("ReadMstMainteKenMeishoList");
            Assert.Equal("E045_GET_MST_KEN_MEISHO_LIST.FAILURE", Server.Post("E045_MstKenMeisho.svc/GetMstKenMeishoList", 1).Status);
            Assert.Equal("E055_GET_MST_GAIBU_TANKA_TREE.NO_DATA", Server.Post("E055_MstGaibuTanka.svc/GetMstGaibuTankaTree", "null").Status);
        }

        [Fact]
        public void E120_SetGakushuKaisha_returns_the_number_given_and_null_without_a_row()
        {
            Server.Rows("WriteMstMeisaiGakushuKaisha", new[] { new { TOROKU_KAISHA_NO = 12 } });
            Assert.Equal(12, (int)Server.Post("E120_MeisaiGakushuToroku.svc/SetGakushuKaisha", new { TOROKU_KAISHA_NO = (int?)null }).Json);

            Server.Reset();
            Assert.Equal(JTokenType.Null, Server.Post("E120_MeisaiGakushuToroku.svc/SetGakushuKaisha", new { }).Json.Type);
            Assert.Single(Server.Calls("WriteMstMeisaiGakushuKaisha"));
        }

        [Fact]
        public void G090_WriteBunsekiSubject_answers_the_new_row_for_a_new_subject_and_the_sent_one_otherwise()
        {
            Server.Rows("WriteBunsekiSubject", new[] { new { BUKEN_NO = 40 } });
            Assert.Equal(40, (int)Server.Post("G090_BunsekiBukenHikakuhyoOut.svc/WriteBunsekiSubject", new { }).Json["BUKEN_NO"]);
            Assert.Equal(7, (int)Server.Post("G090_BunsekiBukenHikakuhyoOut.svc/WriteBunsekiSubject", new { BUKEN_NO = 7 }).Json["BUKEN_NO"]);
            Assert.Equal(2, Server.Calls("WriteBunsekiSubject").Count);
        }
    }
}
