/*
 * Drives the E010_Mitsumori operations through the running host with Server.Post. Each case checks
 * the status string, the JSON body of the reply and the parameters a stored procedure received,
 * read back with Server.Params. Tests that need data seed a procedure's rows with Server.Rows, or
 * make it fail with Server.Fails, before posting. Every post goes through the post helper as the
 * login "me", so LOGIN_ID checks expect that value. The column and written helpers reduce a reply,
 * or a table sent to WriteMitsumori, to the one field a test compares. Failure cases are grouped
 * into two theories near the end: one for operations that answer null and one for operations that
 * answer false.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The estimate screen (E010_Mitsumori) through the running host
    /// </summary>
    public class MitsumoriTests
    {
        /// <summary>
        /// xUnit creates a new instance of this class for every test, so Reset runs ahead of each
        /// test's seeding and posting.
        /// </summary>
        public MitsumoriTests()
        {
            Server.Reset();
        }

        private static Reply post(string operation, object body)
        {
            // Every operation of this screen lives under E010_Mitsumori.svc/, and the third
            // argument "me" is the caller; readMeisaiAll and KamokuHaitaUnLock expect it back as
            // LOGIN_ID among the procedure parameters.
            return Server.Post("E010_Mitsumori.svc/" + operation, body, "me");
        }

        private static long?[] column(JToken rows, string name)
        {
            // Reads one field of each row as long?, so a missing or null field yields null instead
            // of throwing, and Assert.Equal compares the arrays element by element in order; for
            // example, rows {MEISAI_NO 3} and {MEISAI_NO 4} give {3, 4}.
            return rows.Select(r => (long?)r[name]).ToArray();
        }

        // ---- reading an estimate's breakdowns and lines

        [Fact]
        public void readMeisaiAll_returns_the_lines_of_the_breakdown()
        {
            // Two rows sharing BUKEN_NO 1 and UCHIWAKE_NO 2 are what ReadMeisaiAll returns, and
            // the reply must carry them in the same order.
            Server.Rows("ReadMeisaiAll", new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 2, MEISAI_NO = 3 }, new { BUKEN_NO = 1, UCHIWAKE_NO = 2, MEISAI_NO = 4 } });

            Reply reply = post("readMeisaiAll", new { BukenNo = 1, UchiwakeNo = 2 });

            Assert.Equal("E010_READ_MEISAI_ALL.SUCCESS", reply.Status);
            Assert.Equal(new long?[] { 3, 4 }, column(reply.Json, "MEISAI_NO"));
            // Besides the request keys, the procedure also gets the caller as LOGIN_ID and the
            // operation name as UPDATE_PG.
            JObject prms = Server.Params("ReadMeisaiAll");
            Assert.Equal(2, (long)prms["UCHIWAKE_NO"]);
            Assert.Equal("me", (string)prms["LOGIN_ID"]);
            Assert.Equal("readMeisaiAll", (string)prms["UPDATE_PG"]);
        }

        [Fact]
        public void GetBukenInitializeData_reads_every_list_of_the_estimate()
        {
            // Only ReadShumokuList is seeded; the other reads return nothing, yet the status is
            // still NORMALLY and ShumokuList carries both rows.
            Server.Rows("ReadShumokuList", new[] { new { }, new { } });

            Reply reply = post("GetBukenInitializeData", new { BukenNo = 5, ProjectNo = 6, SedaiNo = 7, ShumokuCode = "S1", KamokuCode = "K1" });

            Assert.Equal("E010_GET_BUKEN_INITIALIZE_DATA.NORMALLY", reply.Status);
            Assert.Equal(2, reply.Json["ShumokuList"].Count());
            // SedaiNo and KamokuCode of the one request reach different procedures, as SEDAI_NO
            // and KAMOKU_CD.
            Assert.Equal(7, (int)Server.Params("ReadMstMainteBuiList")["SEDAI_NO"]);
            Assert.Equal("K1", (string)Server.Params("ReadSekoList")["KAMOKU_CD"]);
            // Every procedure call made by this one operation is counted, 12 in all, so adding or
            // dropping a list read changes this number.
            Assert.Equal(12, Server.Calls().Count);
        }

        // ---- writing them back

        [Fact]
        public void WriteMeisaiAllData_sends_every_line_in_one_table()
        {
            // The body is a bare array of rows, not an object, and both rows arrive together as
            // the single table parameter UdtIOMeisaiAll.
            Reply reply = post("WriteMeisaiAllData", new[] { new { BUKEN_NO = 1, MEISAI_NO = 3 }, new { BUKEN_NO = 1, MEISAI_NO = 4 } });

            Assert.Equal("E010_WRITE_MEISAI_ALL_DATA.SUCCESS", reply.Status);
            // A successful write answers the JSON literal true, not data.
            Assert.True((bool)reply.Json);
            Assert.Equal(new long?[] { 3, 4 }, column(Server.Params("WriteMeisaiAll")["UdtIOMeisaiAll"], "MEISAI_NO"));
        }

        [Fact]
        public void WriteKamokubetsuMeisai_sends_the_lines_and_remarks_together()
        {
            // With an empty remarks list, UdtKamokubetsuTekiyoPrm must still be present as an
            // empty table beside the one line in UdtKamokubetsuMeisaiListRet; Assert.Empty below
            // would throw on a missing parameter.
            Reply reply = post("WriteKamokubetsuMeisai", new { KamokubetsuMeisaiList = new[] { new { MEISAI_NO = 8 } }, KamokubetsuTekiyoList = new object[0] });

            Assert.Equal("E010_WRITE_KAMOKUBETSU_MEISAI.SUCCESS", reply.Status);
            JObject prms = Server.Params("WriteKamokubetsuMeisaiList");
            Assert.Equal(new long?[] { 8 }, column(prms["UdtKamokubetsuMeisaiListRet"], "MEISAI_NO"));
            Assert.Empty(prms["UdtKamokubetsuTekiyoPrm"]);
            // UPDATE_PG here is the operation name WriteKamokubetsuMeisai, not the procedure name
            // WriteKamokubetsuMeisaiList.
            Assert.Equal("WriteKamokubetsuMeisai", (string)prms["UPDATE_PG"]);
        }

        // ---- locks

        [Fact]
        public void KamokuHaitaLock_returns_the_users_who_hold_the_subjects()
        {
            // The rows WriteKamokuHaitaLock returns are users holding a subject, and the reply
            // passes them through unchanged.
            Server.Rows("WriteKamokuHaitaLock", new[] { new { LOGIN_ID = "other" } });

            Reply reply = post("KamokuHaitaLock", new[] { new { BUKEN_NO = 1, KAMOKU_CD = "K1" } });

            Assert.Equal("E010_KAMOKU_HAITA_LOCK.SUCCESS", reply.Status);
            Assert.Equal("other", (string)reply.Json.Single()["LOGIN_ID"]);
            // The posted keys reach the procedure as UdtKamokubetsuMeisaiListRet, one row per
            // subject.
            Assert.Equal("K1", (string)Server.Params("WriteKamokuHaitaLock")["UdtKamokubetsuMeisaiListRet"].Single()["KAMOKU_CD"]);
        }

        [Fact]
        public void KamokuHaitaUnLock_and_ChgKamokubetsuMode_act_for_the_caller()
        {
            // KamokuHaitaUnLock takes an empty body; the only value checked on the procedure is
            // the caller's LOGIN_ID.
            Assert.True((bool)post("KamokuHaitaUnLock", "").Json);
            Assert.Equal("me", (string)Server.Params("WriteKamokuHaitaUnlock")["LOGIN_ID"]);

            Reply reply = post("ChgKamokubetsuMode", new { BukenNo = 1, HaitaModeKbn = true });

            Assert.Equal("E010_CHG_KAMOKUBETSU_MODE.SUCCESS", reply.Status);
            // The boolean HaitaModeKbn arrives unchanged as HAITA_MODE_KBN.
            Assert.True((bool)Server.Params("ChangeKamokubetsuMode")["HAITA_MODE_KBN"]);
        }

        // ---- per-subject and per-contractor views

        [Fact]
        public void GetKamokubetsuMeisaiTree_totals_the_subjects_per_kind()
        {
            // Worked example: kind 1 has a total of 100 and a null total, and kind 2 has 50; the
            // expected Sogokei is 1:100 and 2:50, so a null SHUKEI_KG adds nothing and each kind
            // appears once as a key/value pair.
            Server.Rows("ReadKamokubetsuShukeiList", new object[] { new { MOTO_TEI_KBN = 1, SHUKEI_KG = 100 }, new { MOTO_TEI_KBN = 1, SHUKEI_KG = (int?)null }, new { MOTO_TEI_KBN = 2, SHUKEI_KG = 50 } });

            // The body is the bare number 7, which must reach ReadKamokubetsuMeisaiTree as
            // BUKEN_NO, while the totals come from ReadKamokubetsuShukeiList.
            Reply reply = post("GetKamokubetsuMeisaiTree", 7);

            Assert.Equal("E010_GET_KAMOKUBETSU_MEISAI_TREE.NORMAL", reply.Status);
            Assert.Equal(new[] { "1:100", "2:50" }, reply.Json["Sogokei"].Select(p => p["key"] + ":" + p["value"]));
            Assert.Equal(7, (int)Server.Params("ReadKamokubetsuMeisaiTree")["BUKEN_NO"]);
        }

        [Fact]
        public void GetKamokubetsuMeisaiList_reads_one_subject()
        {
            Server.Rows("ReadKamokubetsuMeisaiList", new[] { new { MEISAI_NO = 5 } });

            Reply reply = post("GetKamokubetsuMeisaiList", new { BukenNo = 1, ShumokuCode = "S1", KamokuCode = "K1" });

            Assert.Equal("E010_GET_KAMOKUBETSU_MEISAI_LIST.SUCCESS", reply.Status);
            Assert.Equal(new long?[] { 5 }, column(reply.Json, "MEISAI_NO"));
            Assert.Equal("S1", (string)Server.Params("ReadKamokubetsuMeisaiList")["SHUMOKU_CD"]);
        }

        [Fact]
        public void GetKamokubetsuSelectedMeisaiList_reads_the_details_of_the_selected_totals()
        {
            Server.Rows("ReadKamokubetsuMeisaiList", new[] { new { MEISAI_NO = 5 } });
            Server.Rows("ReadKamokubetsuMeisaiDetailList", new[] { new { MOTO_TEI_KBN = 0 }, new { MOTO_TEI_KBN = 1 } });

            Reply reply = post("GetKamokubetsuSelectedMeisaiList", new { selectShukeiIndexs = new[] { new { BUKEN_NO = 1, SHUMOKU_CD = "S1", KAMOKU_CD = "K1" } }, selectMeisaiIndexs = new object[0] });

            Assert.Equal("E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.NORMALLY", reply.Status);
            // Of the two detail rows, only the one with MOTO_TEI_KBN 0 comes back in the reply.
            Assert.Equal(new long?[] { 0 }, column(reply.Json, "MOTO_TEI_KBN"));
            Assert.Equal(new long?[] { 5 }, column(Server.Params("ReadKamokubetsuMeisaiDetailList")["UdtKamokubetsuMeisaiListRet"], "MEISAI_NO"));

            // When the first stage fails, the whole operation reports FAIL, even though the detail
            // rows are still seeded.
            Server.Fails("ReadKamokubetsuMeisaiList");
            reply = post("GetKamokubetsuSelectedMeisaiList", new { selectShukeiIndexs = new[] { new { BUKEN_NO = 1, SHUMOKU_CD = "S1", KAMOKU_CD = "K1" } }, selectMeisaiIndexs = new object[0] });
            Assert.Equal("E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.FAIL", reply.Status);
        }


        [Fact]
        public void GetKamokubetsuMeisaiDetailList_and_WriteKamokubetsuMeisaiDetail_carry_the_line_values()
        {
            // One line with a fractional quantity of 2.5 and an amount of 1000, so the round trip
            // below can check that numbers keep their values.
            Server.Rows("ReadKamokubetsuMeisaiDetailList", new[] { new { BUKEN_NO = 1, MEISAI_NO = 5, MOTO_TEI_KBN = 0, MEISAI_NM = "pipe", TANI_NM = "m", MEISAI_SU = 2.5, MEISAI_KG = 1000 } });

            Reply read = post("GetKamokubetsuMeisaiDetailList", new[] { new { BUKEN_NO = 1, KAMOKU_CD = "K1", MEISAI_NO = 5 } });

            Assert.Equal("E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST.SUCCESS", read.Status);
            JToken line = read.Json.Single();
            Assert.Equal(5, (long)line["MEISAI_NO"]);
            Assert.Equal("pipe", (string)line["MEISAI_NM"]);
            Assert.Equal(2.5m, (decimal)line["MEISAI_SU"]);
            Assert.Equal(5, (long)Server.Params("ReadKamokubetsuMeisaiDetailList")["UdtKamokubetsuMeisaiListRet"].Single()["MEISAI_NO"]);

            // The reply of the read is posted back as is, and the write must forward every value,
            // not only the keys.
            Reply write = post("WriteKamokubetsuMeisaiDetail", read.Json);

            Assert.Equal("E010_WRITE_KAMOKUBETSU_MEISAI_DETAIL.SUCCESS", write.Status);
            // The lines reach the procedure as UdtReadKamokubetsuMeisaiDetailListRet, one row
            // here.
            JToken sent = Server.Params("WriteKamokubetsuMeisaiDetailList")["UdtReadKamokubetsuMeisaiDetailListRet"].Single();
            Assert.Equal(5, (long)sent["MEISAI_NO"]);
            Assert.Equal("m", (string)sent["TANI_NM"]);
            Assert.Equal(1000m, (decimal)sent["MEISAI_KG"]);
        }
        [Fact]
        public void GetShitaMitsumoriGyosha_returns_the_contractors_of_the_breakdowns()
        {
            Server.Rows("ReadShitamitsumoriGyosha", new[] { new { MITSUMORIGYOSHA_NM = "A" } });

            // The breakdown keys arrive as the table UdtKeyBukenUchiwakePrm.
            Reply reply = post("GetShitaMitsumoriGyosha", new { BukenUchiwakeKeyList = new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 2 } } });

            Assert.Equal("E010_GET_SHITA_MITSUMORI_GYOSHA.SUCCESS", reply.Status);
            Assert.Equal("A", (string)reply.Json.Single()["MITSUMORIGYOSHA_NM"]);
            Assert.Equal(2, (long)Server.Params("ReadShitamitsumoriGyosha")["UdtKeyBukenUchiwakePrm"].Single()["UCHIWAKE_NO"]);
        }

        [Fact]
        public void WriteMitsumoriData_sends_each_table_that_it_is_given()
        {
            // One row holding both UCHIWAKE_NO 2 and MEISAI_NO 3 is reused for six tables, so each
            // table can be checked by the key it holds.
            var rows = new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 2L, MEISAI_NO = 3L } };

            Reply reply = post("WriteMitsumoriData", new
            {
                BukenNo = 1, UchiwakeKeihiInf = rows, UchiwakeRomuInf = rows, MeisaiFuzokuDetail = new[] { new { KG_NM = "kg" } },
                KohiDetail = rows, IshikiDetail = rows, UchiwakeDALRIVOBiko = rows, MeisaiDALRIVOBiko = rows,
            });

            // Only the HTTP code is checked here, not the status string.
            Assert.Equal(200, reply.Code);
            JObject prms = Server.Params("WriteMitsumori");
            // Each request field becomes a table with the UdtIO prefix; breakdown-level tables are
            // checked by UCHIWAKE_NO here and line-level ones by MEISAI_NO below.
            foreach (string table in new[] { "UdtIOUchiwakeKeihiInf", "UdtIOUchiwakeRomuInf", "UdtIOUchiwakeDALRIVOBiko" })
            {
                Assert.Equal(2, (long)prms[table].Single()["UCHIWAKE_NO"]);
            }
            foreach (string table in new[] { "UdtIOKohiDetail", "UdtIOIshikiDetail", "UdtIOMeisaiDALRIVOBiko" })
            {
                Assert.Equal(3, (long)prms[table].Single()["MEISAI_NO"]);
            }
            // MeisaiFuzokuDetail is the one table named without IO.
            Assert.Equal("kg", (string)prms["UdtMeisaiFuzokuDetail"].Single()["KG_NM"]);
        }

        // ---- text tools: what they send WriteMitsumori for rows chosen here (lines break at Environment.NewLine)

        private static JToken written(string table)
        {
            // The text tools below are checked only through what they pass to WriteMitsumori, so
            // each test reads that procedure's tables.
            return Server.Params("WriteMitsumori")[table];
        }

        [Fact]
        public void CutSpace_sends_only_the_changed_breakdown_rows_without_spaces()
        {
            // One breakdown, 10, has one detail row whose name holds an ASCII space and an
            // ideographic space U+3000, and whose unit is padded on both sides.
            Server.Rows("ReadUchiwakeInfListBukenKey", new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 10 } });
            Server.Rows("ReadUchiwakeDetailListBukenKey", new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 10, MOTO_TEI_KBN = 1, UCHIWAKE_NM = "a b\u3000c", TANI_NM = " m " } });
            // What WriteMitsumori returns becomes the reply, here HON_NO 10.
            Server.Rows("WriteMitsumori", new[] { new { HON_NO = 10 } });

            Reply reply = post("CutSpace", new { BukenNo = 1, UchiwakeDetailFlag = true, UchiwakeNameLower = true, UchiwakeTani = true });

            Assert.Equal("E010_CUT_SPACE.PROCESS_NORMAL", reply.Status);
            Assert.Equal(new long?[] { 10 }, column(reply.Json, "HON_NO"));
            JToken row = written("UdtIOUchiwakeDetail").Single();
            Assert.Equal("abc", (string)row["UCHIWAKE_NM"]);
            Assert.Equal("m", (string)row["TANI_NM"]);
            // The changed row is marked U, and UdtIOUchiwakeInf is sent empty because only detail
            // rows were given to change.
            Assert.Equal("U", (string)row["UPDATE_CD"]);
            Assert.Empty(written("UdtIOUchiwakeInf"));
        }

        [Fact]
        public void ConvertDataTo20_breaks_a_breakdown_name_at_20_bytes()
        {
            Server.Rows("ReadUchiwakeInfListBukenKey", new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 10 } });
            // Two rows: a 25-letter name that needs breaking, and the name "short".
            Server.Rows("ReadUchiwakeDetailListBukenKey", new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 10, MOTO_TEI_KBN = 1, UCHIWAKE_NM = "ABCDEFGHIJKLMNOPQRSTUVWXY" }, new { BUKEN_NO = 1, UCHIWAKE_NO = 10, MOTO_TEI_KBN = 2, UCHIWAKE_NM = "short" } });

            Reply reply = post("ConvertDataTo20", new { BukenNo = 1, UchiwakeNameFlag = true });

            Assert.Equal("E010_CONVERT_DATA_TO_20.PROCESS_NORMAL", reply.Status);
            // The 25 single-byte letters break after 20, giving the first 20, Environment.NewLine,
            // then the last 5; the "short" row is not in the table, so Single passes.
            Assert.Equal("ABCDEFGHIJKLMNOPQRST" + System.Environment.NewLine + "UVWXY", (string)written("UdtIOUchiwakeDetail").Single()["UCHIWAKE_NM"]);
            // UdtUchiwakeDispNo also receives one row, with DISP_NO 1.
            Assert.Equal(new long?[] { 1 }, column(written("UdtUchiwakeDispNo"), "DISP_NO"));
        }

        [Fact]
        public void ConvertDataTo32_breaks_a_line_name_at_32_bytes()
        {
            Server.Rows("ReadMeisaiInfListBukenKey", new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 10, MEISAI_NO = 20 } });
            // A 40-letter line name, longer than the 32-byte limit.
            Server.Rows("ReadMeisaiDetailListBukenKey", new[] { new { BUKEN_NO = 1, MEISAI_NO = 20, MOTO_TEI_KBN = 1, MEISAI_NM = new string('A', 40) } });

            Reply reply = post("ConvertDataTo32", new { BukenNo = 1, MeisaiNameFlag = true });

            Assert.Equal("E010_CONVERT_DATA_TO_32.PROCESS_NORMAL", reply.Status);
            JToken row = written("UdtIOMeisaiDetail").Single();
            // The 40 letters split as 32, Environment.NewLine, then 8.
            Assert.Equal(new string('A', 32) + System.Environment.NewLine + new string('A', 8), (string)row["MEISAI_NM"]);
            // The read row's MOTO_TEI_KBN is kept in the written row.
            Assert.Equal(1, (int)written("UdtIOMeisaiDetail").Single()["MOTO_TEI_KBN"]);
        }

        [Fact]
        public void a_text_tool_writes_nothing_when_the_estimate_cannot_be_read()
        {
            // Failing the first read must stop the tool before any write.
            Server.Fails("ReadMeisaiInfListBukenKey");

            Reply reply = post("ConvertDataTo32", new { BukenNo = 1, MeisaiNameFlag = true });

            Assert.Equal("E010_CONVERT_DATA_TO_32.ERROR", reply.Status);
            // No WriteMitsumori call is recorded at all, not even an empty one.
            Assert.Empty(Server.Calls("WriteMitsumori"));
        }

        [Fact]
        public void GetHikakuMeisaiList_reads_the_lines_of_the_compared_estimate()
        {
            Server.Rows("ReadHikakuUchiwakeMeisaiAll", new[] { new { BUKEN_NO = 2, UCHIWAKE_NO = 10, MEISAI_NO = 20 } });

            Reply reply = post("GetHikakuMeisaiList", new { BUKEN_NO = 2, MOTO_TEI_KBN = 1 });

            Assert.Equal("E010_GET_HIKAKU_MEISAI_LIST.SUCCESS", reply.Status);
            Assert.Equal(new long?[] { 20 }, column(reply.Json, "MEISAI_NO"));
            // MOTO_TEI_KBN 1 from the request reaches the procedure unchanged.
            Assert.Equal(1, (int)Server.Params("ReadHikakuUchiwakeMeisaiAll")["MOTO_TEI_KBN"]);
        }

        [Fact]
        public void WriteShitaMitsumoriData_sends_the_contractors_and_lines_of_the_breakdown_together()
        {
            // The contractors and the lines go in one call to WriteMitsumoriTorikomiHikaku, keyed
            // by UCHIWAKE_NO 10.
            Reply reply = post("WriteShitaMitsumoriData", new { UchiwakeNo = 10, ShitaMitsumoriGyoshaList = new[] { new { MITSUMORIGYOSHA_NM = "A" } }, MeisaiDetailList = new[] { new { MEISAI_NO = 20 } } });

            Assert.Equal("E010_WRITE_SHITA_MITSUMORI_DATA.SUCCESS", reply.Status);
            JObject prms = Server.Params("WriteMitsumoriTorikomiHikaku");
            Assert.Equal(10, (long)prms["UCHIWAKE_NO"]);
            Assert.Equal("A", (string)prms["UdtShitamitsumoriGyoshaInf"].Single()["MITSUMORIGYOSHA_NM"]);
            Assert.Equal(new long?[] { 20 }, column(prms["UdtIOMeisaiDetail"], "MEISAI_NO"));
        }

        // ---- bulk edits

        [Fact]
        public void SuryoMinus_writes_the_lines_negated_then_marks_them()
        {
            // The line read back has MEISAI_SU 3.
            Server.Rows("ReadMeisaiDetailList", new[] { new { BUKEN_NO = 1, MEISAI_NO = 20, MEISAI_SU = 3, MEISAI_KG = 2 } });

            Reply reply = post("SuryoMinus", new { BukenNo = 1, MeisaiInfList = new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 10, MEISAI_NO = 20 } }, MotoTeiKbnPrmList = new object[0] });

            Assert.Equal("E010_SURYO_MINUS.SUCCESS", reply.Status);
            // WriteMitsumori receives two rows in UdtIOMeisaiDetail, each with MEISAI_SU -3, from
            // the one read line of 3, and UpdateMinusSuryo gets the keys of the posted lines.
            Assert.Equal(new long?[] { -3, -3 }, column(written("UdtIOMeisaiDetail"), "MEISAI_SU"));
            Assert.Equal(new long?[] { 20 }, column(Server.Params("UpdateMinusSuryo")["UdtKeyBukenUchiwakeMeisaiPrm"], "MEISAI_NO"));
        }

        [Fact]
        public void SortIkatsu_and_UpdateNebikiIkatsuCalc_send_their_keys()
        {
            // SortIkatsu answers true on success, and its keys go to SortMeisaiIkatsu as
            // UdtKeyBukenUchiwakeMeisaiPrm.
            Assert.True((bool)post("SortIkatsu", new { BukenUchiwakeMeisaiKeyList = new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 2, MEISAI_NO = 3 } }, ChangeAllSortList = new object[0] }).Json);
            Assert.Equal(new long?[] { 3 }, column(Server.Params("SortMeisaiIkatsu")["UdtKeyBukenUchiwakeMeisaiPrm"], "MEISAI_NO"));

            Reply reply = post("UpdateNebikiIkatsuCalc", new { BukenNo = 1, UchiwakeNo = 2, HasuChoseiCode = "1", MotoTeiKbn = 0 });

            Assert.Equal("E010_UPDATE_NEBIKI_IKATSU_CALC.SUCCESS", reply.Status);
            // HasuChoseiCode is a string and stays "1" as HASU_CHOSEI_CD.
            Assert.Equal("1", (string)Server.Params("UpdateNebikiIkatsu")["HASU_CHOSEI_CD"]);
        }

        [Fact]
        public void ChangeSuryoShosuketaIkatsu_answers_with_no_body()
        {
            Reply reply = post("ChangeSuryoShosuketaIkatsu", new { BukenNo = 1, MotoTeiKbn = 0, ShosuKeta = 2 });

            Assert.Equal("E010_CHANGE_SURYO_SHOSUKETA_IKATSU.SUCCESS", reply.Status);
            // The reply body is zero bytes, unlike the writers that answer true.
            Assert.Empty(reply.Bytes);
            Assert.Equal(2, (int)Server.Params("UpdateSuryoShosuKetaIkatsu")["SHOSU_KETA"]);
        }

        [Fact]
        public void MeisaiAddUp_writes_the_children_as_deleted()
        {
            Server.Rows("ReadMeisaiInfList", new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 10, MEISAI_NO = 21 } });

            Reply reply = post("MeisaiAddUp", new { WsWriteMitsumoriPrm = new { BukenNo = 1, ChildDelMeisaiInf = new[] { new { UCHIWAKE_NO = 10, MEISAI_NO = 20 } } } });

            Assert.Equal("E010_MEISAI_ADD_UP.SUCCESS", reply.Status);
            JToken row = written("UdtIOMeisaiInf").Single();
            // The row written is the one read back, 21, marked D.
            Assert.Equal(21, (long)row["MEISAI_NO"]);
            Assert.Equal("D", (string)row["UPDATE_CD"]);
        }

        // ---- group simulation

        [Fact]
        public void GetGroupSimulationData_reads_the_breakdown_simulation()
        {
            Server.Rows("ReadGroupSimulationGamen", new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 9 } });

            Reply reply = post("GetGroupSimulationData", new { BUKEN_NO = 1, UCHIWAKE_NO = 9 });

            Assert.Equal("E010_GET_GROUP_SIMULATION_DATA.SUCCESS", reply.Status);
            // The rows come back inside GroupSimulationList rather than as a bare array, and
            // UCHIWAKE_NO 9 also reaches the procedure.
            Assert.Equal(new long?[] { 9 }, column(reply.Json["GroupSimulationList"], "UCHIWAKE_NO"));
            Assert.Equal(9, (long)Server.Params("ReadGroupSimulationGamen")["UCHIWAKE_NO"]);
        }

        [Fact]
        public void WriteGroupSimulationData_sends_the_mode_and_rows()
        {
            // Of Mode, Target and the two MOTO_TEI_KBN values, only TARGET is checked on the
            // procedure, together with the rows in UdtGroupSimulation.
            Reply reply = post("WriteGroupSimulationData", new { Mode = 1, Target = 2, InMotoTeiKbn = 0, OutMotoTeiKbn = 1, GroupSimulationList = new[] { new { BUKEN_NO = 1, UCHIWAKE_NO = 9 } } });

            Assert.Equal("E010_WRITE_GROUP_SIMULATION_DATA.SUCCESS", reply.Status);
            JObject prms = Server.Params("WriteGroupSimulation");
            Assert.Equal(2, (int)prms["TARGET"]);
            Assert.Equal(new long?[] { 9 }, column(prms["UdtGroupSimulation"], "UCHIWAKE_NO"));
        }

        // ---- rules and error paths

        [Theory]
        [InlineData("readMeisaiAll", "ReadMeisaiAll", "{}", "E010_READ_MEISAI_ALL.ERROR")]
        [InlineData("GetKamokubetsuMeisaiList", "ReadKamokubetsuMeisaiList", "{}", "E010_GET_KAMOKUBETSU_MEISAI_LIST.ERROR")]
        [InlineData("GetKamokubetsuShukeiList", "ReadKamokubetsuShukeiList", "1", "E010_GET_KAMOKUBETSU_SHUKEI_LIST.ERROR")]
        [InlineData("GetKamokubetsuMeisaiTree", "ReadKamokubetsuMeisaiTree", "1", "E010_GET_KAMOKUBETSU_MEISAI_TREE.FAILED")]
        [InlineData("GetBukenInitializeData", "ReadKamokuList", "{}", "E010_GET_BUKEN_INITIALIZE_DATA.FAIL")]
        [InlineData("GetMitsumoriInitializeData", "ReadTaniList", "{}", "E010_GET_MITSUMORI_INITIALIZE_DATA.FAIL")]
        [InlineData("GetDispColPattern", "ReadColumnPatternDetail", "{}", "E010_GET_DISP_COL_PATTERN.FAILURE")]
        [InlineData("CheckUchiwakeMeisaiKai", "CheckUchiwakeMeisaiKaiHantei", "[]", "E010_CHECK_UCHIWAKE_MEISAI_KAI.NG")]
        public void a_reader_whose_procedure_fails_returns_null(string operation, string procedure, string body, string status)
        {
            // Each case fails one procedure the operation calls and posts a raw JSON text ("{}",
            // "1" or "[]") as the body; the failure suffix differs per operation, so each status
            // is given in full.
            Server.Fails(procedure);

            Reply reply = post(operation, body);

            Assert.Equal(status, reply.Status);
            // A failed reader still answers, but its body is the JSON null rather than an empty
            // list.
            Assert.Equal(JTokenType.Null, reply.Json.Type);
        }

        [Theory]
        [InlineData("WriteMeisaiAllData", "WriteMeisaiAll", "[]", "E010_WRITE_MEISAI_ALL_DATA.ERROR")]
        [InlineData("KamokuHaitaUnLock", "WriteKamokuHaitaUnlock", "", "E010_KAMOKU_HAITA_UNLOCK.ERROR")]
        [InlineData("SortIkatsu", "SortMeisaiIkatsu", "{}", "E010_SORT_IKATSU.ERROR")]
        [InlineData("DeleteSaiyoGyoshaTanka", "ClearGyoshaSaiyoTanka", "[]", "E010_DELETE_SAIYO_GYOSHA_TANKA.ERROR")]
        public void a_writer_whose_procedure_fails_answers_false(string operation, string procedure, string body, string status)
        {
            // Writers answer false on failure, and KamokuHaitaUnLock again posts an empty body.
            Server.Fails(procedure);

            Reply reply = post(operation, body);

            Assert.Equal(status, reply.Status);
            Assert.False((bool)reply.Json);
        }

        [Fact]
        public void KamokuHaitaLock_still_returns_the_holders_when_the_lock_fails()
        {
            // The third argument makes the procedure return 1 while still giving rows; the status
            // becomes ERROR, but the holders are still returned.
            Server.Rows("WriteKamokuHaitaLock", new[] { new { LOGIN_ID = "other" } }, 1);

            Reply reply = post("KamokuHaitaLock", new[] { new { BUKEN_NO = 1 } });

            Assert.Equal("E010_KAMOKU_HAITA_LOCK.ERROR", reply.Status);
            Assert.Equal("other", (string)reply.Json.Single()["LOGIN_ID"]);
        }
    }
}
