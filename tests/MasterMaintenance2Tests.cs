/*
 * Drives the part-two master-maintenance operations through the running host and checks both what
 * each operation passes to its stored procedure and which status it returns. Each test seeds a
 * procedure's result with Server.Rows, or makes it fail with Server.Fails, then posts the
 * operation. It then reads the reply and the parameters the procedure received through
 * Server.Params. The two shared rows built by row carry every key column, so one pair serves every
 * master, and holdsTheRows compares whatever columns a reply or a table parameter keeps. Reads are
 * checked for rows, no rows and failure; writes are checked for both rows arriving in one table,
 * and for failure.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// K0D0, K0E0_*, K0N0 (master maintenance, part 2) through the running host
    /// </summary>
    public class MasterMaintenance2Tests
    {
        /// <summary>
        /// Generation 1 with one key row whose SHUMOKU_CD is "01"; reads posted with it expect
        /// SEDAI_NO 1 at the procedure, and the key test expects "01" in the key table.
        /// </summary>
        private const string SKS = "{\"SEDAI_NO\":1,\"ShumokuKamokuSaimokuPrm\":[{\"SHUMOKU_CD\":\"01\"}]}";
        /// <summary>
        /// One key row with MEISHO_CD "M1"; reads posted with it have no key scalar asserted.
        /// </summary>
        private const string MT = "{\"MeishoTekiyoPrm\":[{\"MEISHO_CD\":\"M1\"}]}";
        /// <summary>
        /// Short names for the tree procedures and status enum names that many theory rows repeat.
        /// </summary>
        private const string TREE = "ReadMstMainteShuKaSaimokuTree", MTREE = "ReadMstMainteMeishoTekiyoTree", GMT = "K0E0_GET_MEISHO_TEKIYO_TREE", GSKS = "K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE";

        public MasterMaintenance2Tests()
        {
            // xUnit builds a new instance for every test, so this runs before each one; the
            // assertions on recorded calls and parameters assume nothing is left over from an
            // earlier test.
            Server.Reset();
        }

        /// <summary>A row with every key column of these masters; each row type keeps the columns it has</summary>
        private static JObject row(int n)
        {
            // Every key column holds n, so row(1) has SEDAI_NO, BUKEN_NO, MASTER_KBN and
            // BUNSHO_SHUBETSU_KBN all equal to 1, the value the key assertions look for.
            JObject row = new JObject { ["SEDAI_NO"] = n, ["BUKEN_NO"] = n, ["MASTER_KBN"] = n, ["BUNSHO_SHUBETSU_KBN"] = n };
            // Each text column holds its own name plus n, e.g. SHUMOKU_CD is "SHUMOKU_CD1" in
            // row(1) and "SHUMOKU_CD2" in row(2), so a swapped row or column shows up as a
            // mismatch.
            foreach (string c in new[] { "SHUMOKU_CD", "KAMOKU_CD", "SAIMOKU_CD", "MEISHO_CD", "TEKIYO_CD", "SEKO_CD", "YOTO_CD", "BUNYA_CD", "BUZAI_KAISO_CD", "BUNSHO" })
            {
                row[c] = c + n;
            }
            return row;
        }

        /// <summary>
        /// Used both as seeded read results and as write bodies; row(1) comes first, so a write
        /// that takes its key from the first row sees 1.
        /// </summary>
        private static readonly JObject[] rows = { row(1), row(2) };

        /// <summary>The two rows, each with at least one column and every column as placed</summary>
        private static void holdsTheRows(JToken got)
        {
            // Exactly two elements, so a reply or table that drops or duplicates a row fails here.
            Assert.Equal(2, got.Count());
            for (int i = 0; i < 2; i++)
            {
                // Null-valued properties are skipped, so a row type that reports a column it lacks
                // as null still passes; only columns with values are compared.
                List<JProperty> columns = ((JObject)got[i]).Properties().Where(p => p.Value.Type != JTokenType.Null).ToList();
                // At least one valued column per row, so rows that arrive entirely null cannot
                // pass without any comparison.
                Assert.NotEmpty(columns);
                // Each value is compared as a string, by name, against the row at the same index,
                // so row order must be kept; an integer 1 matches "1". A name that rows[i] lacks
                // gives a null lookup, and the test fails.
                Assert.All(columns, c => Assert.Equal(rows[i][c.Name].ToString(), c.Value.ToString()));
            }
        }

        private static Reply post(string op, object body)
        {
            // Turns "Service/Method" into the host path "Service.svc/Method", e.g.
            // "K0E0_MstIshiki/WriteMstIshiki" becomes "K0E0_MstIshiki.svc/WriteMstIshiki"; Replace
            // changes every slash, and each op here has one.
            return Server.Post(op.Replace("/", ".svc/"), body);
        }

        /// <summary>
        /// Each row gives the operation, the body, the procedure it reads, the key parameter
        /// expected to be 1 (null when none is checked), the status enum, and its members for rows,
        /// no rows and failure. Some rows repeat a member: K0D0 reports SYSTEM_ERROR for no rows as
        /// well, and K0N0 reports SUCCESS with no rows.
        /// </summary>
        [Theory]
        [InlineData("K0D0_ShumokuKamokuSaimoku/GetShumokuList", "1", "ReadShumokuList", "BUKEN_NO", "K0D0_GET_SHUMOKU_LIST", "NORMAL SYSTEM_ERROR SYSTEM_ERROR")]
        [InlineData("K0D0_ShumokuKamokuSaimoku/GetKamokuList", "1", "ReadKamokuList", "BUKEN_NO", "K0D0_GET_KAMOKU_LIST", "NORMAL SYSTEM_ERROR SYSTEM_ERROR")]
        [InlineData("K0D0_ShumokuKamokuSaimoku/GetSaimokuList", "1", "ReadSaimokuList", "BUKEN_NO", "K0D0_GET_SAIMOKU_LIST", "NORMAL SYSTEM_ERROR SYSTEM_ERROR")]
        [InlineData("K0E0_KamokuKensaku/GetMstKamokuKensakuList", "1", "ReadMstMainteKamokuKensakuList", "SEDAI_NO", "K0E0_GET_MST_KAMOKU_KENSAKU_LIST", "NORMAL NODATA SYSTEM_ERROR")]
        [InlineData("K0E0_KamokuKensaku/GetShuKaSaimokuTree", SKS, TREE, "SEDAI_NO", GSKS, "NORMAL NODATA SYSTEM_ERROR")]
        [InlineData("K0E0_MstBuzai/GetBunyaDaiChuShoSaiBunruiTree", "{}", "ReadMstMainteBunDaiChuShobunruiTree", null, "K0E0_MST_BUZAI_GET_BUNYA_DAI_CHU_SHO_SAI_BUNRUI_TREE", "Normal NoData Fail")]
        [InlineData("K0E0_MstBuzai/GetMstBuzaiMeisho", "{}", "ReadMstMainteBuzaiMeishoList", null, "K0E0_MST_BUZAI_GET_MST_BUZAI_MEISHO", "Normal NoData Fail")]
        [InlineData("K0E0_MstBuzai/GetMstBuzaiDetail", "{}", "ReadMstMainteBuzaiDetailList", null, "K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL", "Normal NoData Fail")]
        [InlineData("K0E0_MstBuzai/GetMstBuzaiTekiyo", "{}", "ReadMstMainteBuzaiTekiyoList", null, "K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL", "Normal NoData Fail")]
        [InlineData("K0E0_MstBuzai/GetMstBuzaiTanka", "1", "ReadMstMainteBuzaiTankaList", "SEDAI_NO", "K0E0_MST_BUZAI_GET_MST_BUZAI_DETAIL", "Normal NoData Fail")]
        [InlineData("K0E0_MstBuzaiKaiso/GetMstBuzaiKaiso", "{}", "ReadMstMainteBuzaiKaisoList", null, "K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO", "SUCCESS NO_DATA ERROR")]
        [InlineData("K0E0_MstBuzaiKaiso/GetMstBuzaiKaisoDetail", "{}", "ReadMstMainteBuzaiKaisoDetailList", null, "K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO_DETAIL", "SUCCESS NO_DATA ERROR")]
        [InlineData("K0E0_MstDannetsuToso/GetMstDannetsuTosoList", "1", "ReadMstMainteDannetsuTosoList", "SEDAI_NO", "K0E0_MST_DANNETSU_TOSO", "SUCCESS NO_DATA ERROR")]
        [InlineData("K0E0_MstDannetsuToso/GetMstMeishoTekiyoTree", MT, MTREE, null, GMT, "SUCCESS NO_DATA ERROR")]
        [InlineData("K0E0_MstDannetsuTosoB/GetMstDannetsuTosoBList", "1", "ReadMstMainteDannetsuTosoBList", "BUKEN_NO", "K0E0_MST_DANNETSU_TOSO_B", "SUCCESS NO_DATA ERROR")]
        [InlineData("K0E0_MstDannetsuTosoB/GetMstMeishoTekiyoTree", MT, MTREE, null, GMT, "SUCCESS NO_DATA ERROR")]
        [InlineData("K0E0_MstIshiki/GetMstIshikiList", "1", "ReadMstMainteIshikiList", "SEDAI_NO", "K0E0_MST_ISHIKI", "NORMAL NORMAL_NO_RESULT WARN")]
        [InlineData("K0E0_MstIshiki/GetMstMeishoTekiyoTree", MT, MTREE, null, GMT, "NORMAL NORMAL_NO_RESULT WARN")]
        [InlineData("K0E0_MstIshikiB/GetMstIshikiBList", "1", "ReadMstMainteIshikiBList", "BUKEN_NO", "K0E0_MST_ISHIKI_B", "NORMAL NORMAL_NO_RESULT WARN")]
        [InlineData("K0E0_MstIshikiB/GetMstMeishoTekiyoTree", MT, MTREE, null, GMT, "NORMAL NORMAL_NO_RESULT WARN")]
        [InlineData("K0E0_MstIshikiSeigyo/GetMstIshikiSeigyoList", "1", "ReadMstMainteIshikiSeigyoList", "SEDAI_NO", "K0E0_MST_ISHIKI_SEIGYO", "NORMAL NORMAL_NO_RESULT WARN")]
        [InlineData("K0E0_MstIshikiSeigyo/GetMstShuKaSaimokuTree", SKS, TREE, "SEDAI_NO", GSKS, "NORMAL NORMAL_NO_RESULT WARN")]
        [InlineData("K0E0_MstIshikiSeigyoB/GetMstIshikiSeigyoBList", "1", "ReadMstMainteIshikiSeigyoBList", "BUKEN_NO", "K0E0_MST_ISHIKI_SEIGYO_B", "K0E0_GET_SUCCESS K0E0_GET_NODATA K0E0_GET_FAIL")]
        [InlineData("K0E0_MstIshikiSeigyoB/GetMstShuKaSaimokuTree", SKS, TREE, "SEDAI_NO", GSKS, "GET_SUCCESS GET_NODATA GET_FAIL")]
        [InlineData("K0E0_MstKamokuSeko/GetMstKamokuSekoList", "1", "ReadMstMainteKamokuSekoList", "SEDAI_NO", "K0E0_MST_KAMOKU_SEKO", "K0E0_GET_SUCCESS K0E0_GET_NODATA K0E0_GET_FAIL")]
        [InlineData("K0E0_MstKamokuSeko/GetMstShuKaSaimokuTree", SKS, TREE, "SEDAI_NO", GSKS, "GET_SUCCESS GET_NODATA GET_FAIL")]
        [InlineData("K0E0_MstKamokuYoto/GetMstKamokuYotoList", "1", "ReadMstMainteKamokuYotoList", "SEDAI_NO", "K0E0_MST_KAMOKU_YOTO", "K0E0_GET_SUCCESS K0E0_GET_NODATA K0E0_GET_FAIL")]
        [InlineData("K0E0_MstKamokuYoto/GetMstShuKaSaimokuTree", SKS, TREE, "SEDAI_NO", GSKS, "GET_SUCCESS GET_NODATA GET_FAIL")]
        [InlineData("K0E0_MstKeihi/GetMstKeihiList", "1", "ReadMstMainteKeihiList", "SEDAI_NO", "K0E0_MST_KEIHI", "SUCCESSED NO_DATA_ERROR FAILED")]
        [InlineData("K0E0_MstKeihi/GetMstShuKaSaimokuTree", SKS, TREE, "SEDAI_NO", GSKS, "SUCCESSED NO_DATA_ERROR FAILED")]
        [InlineData("K0E0_MstKeihiB/GetMstKeihiBList", "1", "ReadMstMainteKeihiBList", "BUKEN_NO", "K0E0_MST_KEIHI_B", "SUCCESSED NO_DATA_ERROR FAILED")]
        [InlineData("K0E0_MstKeihiB/GetMstShuKaSaimokuTree", SKS, TREE, "SEDAI_NO", GSKS, "SUCCESSED NO_DATA_ERROR FAILED")]
        [InlineData("K0E0_MstKumiawaseBuzai/GetMstKumiawaseBuzaiList", "{}", "ReadMstMainteKumiawaseBuzaiList", null, "K0E0_MST_KUMIAWASE_BUZAI", "SUCCESSED NO_DATA_ERROR FAILED")]
        [InlineData("K0E0_MstKumiawaseBuzai/GetMstMeishoTekiyoTree", MT, MTREE, null, GMT, "SUCCESSED NO_DATA_ERROR FAILED")]
        [InlineData("K0E0_MstMakerKakeRt/GetMstMakerKakeRtList", "1", "ReadMstMainteMakerKakeRtList", "SEDAI_NO", "K0E0_MST_MAKER_KAKE_RT", "NORMAL RECORD_NODATA ABNORMAL")]
        [InlineData("K0E0_MstMakerKakeRt/GetMstMeishoTekiyoTree", MT, MTREE, null, GMT, "NORMAL RECORD_NODATA ABNORMAL")]
        [InlineData("K0E0_MstMakerKakeRtB/GetMstMakerKakeRtBList", "1", "ReadMstMainteMakerKakeRtBList", "BUKEN_NO", "K0E0_MST_MAKER_KAKE_RT_B", "NORMAL RECORD_NODATA ABNORMAL")]
        [InlineData("K0E0_MstMakerKakeRtB/GetMstMeishoTekiyoTree", MT, MTREE, null, GMT, "NORMAL RECORD_NODATA ABNORMAL")]
        [InlineData("K0E0_MstMeishoTekiyo/GetMstBuzaiMeishoList", MT, "ReadMstMainteBuzaiMeishoList", null, "K0E0_GET_MST_MEISHO_LIST", "NORMAL RECORD_NODATA ABNORMAL")]
        [InlineData("K0E0_MstMeishoTekiyo/GetMstBuzaiTekiyoInfoList", MT, "ReadMstMainteBuzaiTekiyoInfoList", null, "K0E0_GET_MST_TEKIYO_INFO_LIST", "NORMAL RECORD_NODATA ABNORMAL")]
        [InlineData("K0E0_MstRomuTanka/GetMstRomuTankaList", "1", "ReadMstMainteRomuTankaList", "SEDAI_NO", "K0E0_MST_ROMU_TANKA", "NORMAL RECORD_NODATA ABNORMAL")]
        [InlineData("K0E0_MstRomuTanka/GetMstShuKaSaimokuTree", SKS, TREE, "SEDAI_NO", GSKS, "NORMAL RECORD_NODATA ABNORMAL")]
        [InlineData("K0E0_MstRomuTankaB/GetMstRomuTankaBList", "1", "ReadMstMainteRomuTankaBList", "BUKEN_NO", "K0E0_MST_ROMU_TANKA_B", "NORMAL DATA_NONE DB_ERR")]
        [InlineData("K0E0_MstRomuTankaB/GetMstShuKaSaimokuTree", SKS, TREE, "SEDAI_NO", GSKS, "NORMAL DATA_NONE DB_ERR")]
        [InlineData("K0E0_MstSedaiBukenNO/GetMstSedaiKanriDetailList", "1", "ReadMstMainteSedaiNOByBukenNOList", "BUKEN_NO", "K0B0_MST_SEDAI_KANRI", "NORMAL DATA_NONE DB_ERR")]
        [InlineData("K0E0_MstShumokuKamokuSaimoku/GetMstShumokuList", SKS, "ReadMstMainteShumokuList", "SEDAI_NO", "K0E0_GET_MST_SHUMOKU_LIST", "NORMAL DATA_NONE DB_ERR")]
        [InlineData("K0E0_MstShumokuKamokuSaimoku/GetMstKamokuList", SKS, "ReadMstMainteKamokuList", "SEDAI_NO", "K0E0_GET_MST_KAMOKU_LIST", "NORMAL DATA_NONE DB_ERR")]
        [InlineData("K0E0_MstShumokuKamokuSaimoku/GetMstSaimokuList", SKS, "ReadMstMainteSaimokuList", "SEDAI_NO", "K0E0_GET_MST_SAIMOKU_LIST", "NORMAL DATA_NONE DB_ERR")]
        [InlineData("K0E0_MstShumokuKamokuSaimoku/GetShuKaSaimokuTree", SKS, TREE, "SEDAI_NO", "K0E0_GET_SHU_KA_SAIMOKU_TREE", "NORMAL DATA_NONE DB_ERR")]
        [InlineData("K0E0_MstSizeIshikiKakeRt/GetMstSizeIshikiKakeRtList", "1", "ReadMstMainteSizeIshikiKakeRtList", "SEDAI_NO", "K0E0_MST_SIZE_ISHIKI_KAKE_RT", "SUCCESS NO_DATA ERROR")]
        [InlineData("K0E0_MstSizeIshikiKakeRt/GetMstMeishoTekiyoTree", MT, MTREE, null, GMT, "SUCCESS NO_DATA ERROR")]
        [InlineData("K0E0_MstSizeIshikiKakeRtB/GetMstSizeIshikiKakeRtBList", "1", "ReadMstMainteSizeIshikiKakeRtBList", "BUKEN_NO", "K0E0_MST_SIZE_ISHIKI_KAKE_RT_B", "SUCCESS NO_DATA ERROR")]
        [InlineData("K0E0_MstSizeIshikiKakeRtB/GetMstMeishoTekiyoTree", MT, MTREE, null, GMT, "SUCCESS NO_DATA ERROR")]
        [InlineData("K0E0_MstSizeTanka/GetMstSizeTankaList", "1", "ReadMstMainteSizeTankaList", "SEDAI_NO", "K0E0_MST_SIZE_TANKA", "SUCCESS NO_DATA ERROR")]
        [InlineData("K0E0_MstSizeTanka/GetMstMeishoTekiyoTree", MT, MTREE, null, GMT, "SUCCESS NO_DATA ERROR")]
        [InlineData("K0E0_MstSizeTankaB/GetMstSizeTankaBList", "1", "ReadMstMainteSizeTankaBList", "BUKEN_NO", "K0E0_MST_SIZE_TANKA_B", "SUCCESS SUCCESS_NO_DATA ERROR_DB")]
        [InlineData("K0E0_MstSizeTankaB/GetMstMeishoTekiyoTree", MT, MTREE, null, GMT, "SUCCESS SUCCESS_NO_DATA ERROR_DB")]
        [InlineData("K0E0_MstYotosekoBugakari/GetMstYotosekoBugakariList", "1", "ReadMstMainteYotosekoBugakariList", "SEDAI_NO", "K0E0_MST_YOTOSEKO_BUGAKARI", "SUCCESS SUCCESS_NO_DATA ERROR_DB")]
        [InlineData("K0E0_MstYotosekoBugakari/GetMstMeishoTekiyoTree", MT, MTREE, null, GMT, "SUCCESS SUCCESS_NO_DATA ERROR_DB")]
        [InlineData("K0E0_MstYotosekoBugakariB/GetMstYotosekoBugakariBList", "1", "ReadMstMainteYotosekoBugakariBList", "BUKEN_NO", "K0E0_MST_YOTOSEKO_BUGAKARI_B", "SUCCESS SUCCESS_NO_DATA ERROR_DB")]
        [InlineData("K0E0_MstYotosekoBugakariB/GetMstMeishoTekiyoTree", MT, MTREE, null, GMT, "SUCCESS SUCCESS_NO_DATA ERROR_DB")]
        [InlineData("K0E0_SedaiSaishin/GetSedaiListSaishin", "1", "ReadSedaiListSaishin", "MASTER_KBN", "K0E0_GET_SEDAI_LIST_SAISHIN", "SUCCESS ERROR_DB ERROR_DB")]
        [InlineData("K0N0_HanyoBunsho/GetHanyoBunsho", "1", "ReadHanyoBunsho", "BUNSHO_SHUBETSU_KBN", "K0N0_GET_HANYO_BUNSHO", "SUCCESS SUCCESS FAILED")]
        [InlineData("K0N0_HanyoBunsho/GetHanyoBunshoAll", "{}", "ReadHanyoBunsho", null, "K0N0_GET_HANYO_BUNSHO", "SUCCESS SUCCESS FAILED")]
        public void Reads_return_the_rows_and_report_no_rows_and_failure(string op, string body, string proc, string key, string statusEnum, string okNoneFail)
        {
            // For example, "NORMAL NODATA SYSTEM_ERROR" with K0E0_GET_MST_KAMOKU_KENSAKU_LIST
            // gives "K0E0_GET_MST_KAMOKU_KENSAKU_LIST.NORMAL", then ".NODATA", then
            // ".SYSTEM_ERROR": index 0 for rows, 1 for none, 2 for failure.
            string[] status = okNoneFail.Split(' ').Select(s => statusEnum + "." + s).ToArray();
            // Seeded before the first post, so the first reply must carry both rows.
            Server.Rows(proc, rows);

            Reply reply = post(op, body);

            Assert.Equal(status[0], reply.Status);
            // The reply JSON itself must be the two-row list, because holdsTheRows counts and
            // indexes it directly.
            holdsTheRows(reply.Json);
            if (key != null)
            {
                // Bodies that assert a key are either "1" or SKS, whose SEDAI_NO is 1, so the
                // procedure's key parameter must arrive as 1.
                Assert.Equal(1, (int)Server.Params(proc)[key]);
            }

            // A null seed is the no-rows case; the same body is posted all three times, so only
            // the procedure's result changes between posts.
            Server.Rows(proc, null);
            Assert.Equal(status[1], post(op, body).Status);
            // Failure comes last, after the rows have been cleared.
            Server.Fails(proc);
            Assert.Equal(status[2], post(op, body).Status);
        }

        /// <summary>
        /// Each row gives the operation, the list property inside a key object (null for a plain
        /// list body), the procedure, its table parameter, the key expected as 1 beside the table
        /// (null when none is checked), the full success status and the failure member.
        /// </summary>
        [Theory]
        [InlineData("K0E0_KamokuKensaku/WriteMstMainteKamokuKensaku", "KamokuKensakuPrm", "WriteMstMainteKamokuKensaku", "UdtMstKamokuKensaku", "SEDAI_NO", "K0E0_WRITE_MST_KAMOKU_KENSAKU.NORMAL SYSTEM_ERROR")]
        [InlineData("K0E0_KamokuKensaku/WriteMstMainteSaimokuKensaku", "KamokuKensakuPrm", "WriteMstMainteSaimokuKensaku", "UdtMstKamokuKensaku", "SEDAI_NO", "K0E0_WRITE_MST_SAIMOKU_KENSAKU.NORMAL SYSTEM_ERROR")]
        [InlineData("K0E0_MstBuzai/EditMstBuzaiMeisho", null, "WriteMstMainteBuzaiMeisho", "UdtMstBuzaiMeisho", null, "K0E0_MST_BUZAI_EDIT_MST_BUZAI_MEISHO.Normal Fail")]
        [InlineData("K0E0_MstBuzai/EditMstBuzaiDetail", null, "WriteMstMainteBuzaiDetail", "UdtMstBuzaiDetail", null, "K0E0_MST_BUZAI_EDIT_MST_BUZAI_DETAIL.Normal Fail")]
        [InlineData("K0E0_MstBuzai/EditMstBuzaiTekiyo", null, "WriteMstMainteBuzaiTekiyo", "UdtMstBuzaiTekiyo", null, "K0E0_MST_BUZAI_EDIT_MST_BUZAI_TEKIYO.Normal Fail")]
        [InlineData("K0E0_MstBuzai/EditMstBuzaiTanka", null, "WriteMstMainteBuzaiTankaList", "UdtMstBuzaiTanka", null, "K0E0_MST_BUZAI_EDIT_MST_BUZAI_TANKA.Normal Fail")]
        [InlineData("K0E0_MstBuzaiKaiso/WriteMstBuzaiKaiso", null, "WriteMstMainteBuzaiKaisoList", "UdtMstBuzaiKaiso", null, "K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO.SUCCESS ERROR")]
        [InlineData("K0E0_MstBuzaiKaiso/WriteMstBuzaiKaisoDetail", null, "WriteMstMainteBuzaiKaisoDetailList", "UdtMstBuzaiKaisoDetail", null, "K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO_DETAIL.SUCCESS ERROR")]
        [InlineData("K0E0_MstDannetsuToso/WriteMstDannetsuToso", "DannetsuTosoPrm", "WriteMstMainteDannetsuToso", "UdtMstDannetsuToso", "SEDAI_NO", "K0E0_MST_DANNETSU_TOSO.SUCCESS ERROR")]
        [InlineData("K0E0_MstDannetsuTosoB/WriteMstDannetsuTosoB", "DannetsuTosoBPrm", "WriteMstMainteDannetsuTosoB", "UdtMstDannetsuTosoB", "BUKEN_NO", "K0E0_MST_DANNETSU_TOSO_B.SUCCESS ERROR")]
        [InlineData("K0E0_MstIshiki/WriteMstIshiki", null, "WriteMstMainteIshiki", "UdtMstIshiki", "SEDAI_NO", "K0E0_MST_ISHIKI.NORMAL WARN")]
        [InlineData("K0E0_MstIshikiB/WriteMstIshikiB", null, "WriteMstMainteIshikiB", "UdtMstIshikiB", "BUKEN_NO", "K0E0_MST_ISHIKI_B.NORMAL WARN")]
        [InlineData("K0E0_MstIshikiSeigyo/WriteMstIshikiSeigyo", null, "WriteMstMainteIshikiSeigyo", "UdtMstIshikiSeigyo", "SEDAI_NO", "K0E0_MST_ISHIKI_SEIGYO.NORMAL WARN")]
        [InlineData("K0E0_MstIshikiSeigyoB/WriteMstIshikiSeigyoB", null, "WriteMstMainteIshikiSeigyoB", "UdtMstIshikiSeigyoB", "BUKEN_NO", "K0E0_MST_ISHIKI_SEIGYO_B.K0E0_UPD_SUCCESS K0E0_UPD_FAIL")]
        [InlineData("K0E0_MstKamokuSeko/WriteMstKamokuSeko", "KamokuSekoPrm", "WriteMstMainteKamokuSeko", "UdtMstKamokuSeko", "SEDAI_NO", "K0E0_MST_KAMOKU_SEKO.K0E0_UPD_SUCCESS K0E0_UPD_FAIL")]
        [InlineData("K0E0_MstKamokuYoto/WriteMstKamokuYoto", "KamokuYotoPrm", "WriteMstMainteKamokuYoto", "UdtMstKamokuYoto", "SEDAI_NO", "K0E0_MST_KAMOKU_YOTO.K0E0_UPD_SUCCESS K0E0_UPD_FAIL")]
        [InlineData("K0E0_MstKeihi/WriteMstKeihi", null, "WriteMstMainteKeihi", "UdtMstKeihi", "SEDAI_NO", "K0E0_MST_KEIHI.SUCCESSED FAILED")]
        [InlineData("K0E0_MstKeihiB/WriteMstKeihiB", null, "WriteMstMainteKeihiB", "UdtMstKeihiB", "BUKEN_NO", "K0E0_MST_KEIHI_B.SUCCESSED FAILED")]
        [InlineData("K0E0_MstKumiawaseBuzai/WriteMstKumiawaseBuzai", null, "WriteMstMainteKumiawaseBuzai", "UdtMstKumiawaseBuzai", null, "K0E0_MST_KUMIAWASE_BUZAI.SUCCESSED FAILED")]
        [InlineData("K0E0_MstMakerKakeRt/WriteMstMakerKakeRt", null, "WriteMstMainteMakerKakeRt", "UdtMstMakerKakeRt", "SEDAI_NO", "K0E0_MST_MAKER_KAKE_RT.NORMAL ABNORMAL")]
        [InlineData("K0E0_MstMakerKakeRtB/WriteMstMakerKakeRtB", null, "WriteMstMainteMakerKakeRtB", "UdtMstMakerKakeRtB", "BUKEN_NO", "K0E0_MST_MAKER_KAKE_RT_B.NORMAL ABNORMAL")]
        [InlineData("K0E0_MstRomuTanka/WriteMstRomuTanka", null, "WriteMstMainteRomuTanka", "UdtMstRomuTanka", "SEDAI_NO", "K0E0_MST_ROMU_TANKA.NORMAL ABNORMAL")]
        [InlineData("K0E0_MstRomuTankaB/WriteMstRomuTankaB", null, "WriteMstMainteRomuTankaB", "UdtMstRomuTankaB", "BUKEN_NO", "K0E0_MST_ROMU_TANKA_B.NORMAL DB_ERR")]
        [InlineData("K0E0_MstShumokuKamokuSaimoku/WriteMstShumokuList", null, "WriteMstMainteShumoku", "UdtMstShumoku", null, "K0E0_WRITE_MST_SHUMOKU.NORMAL DB_ERR")]
        [InlineData("K0E0_MstShumokuKamokuSaimoku/WriteMstKamokuList", null, "WriteMstMainteKamoku", "UdtMstKamoku", null, "K0E0_WRITE_MST_KAMOKU.NORMAL DB_ERR")]
        [InlineData("K0E0_MstShumokuKamokuSaimoku/WriteMstSaimokuList", null, "WriteMstMainteSaimoku", "UdtMstSaimoku", null, "K0E0_WRITE_MST_SAIMOKU.NORMAL DB_ERR")]
        [InlineData("K0E0_MstSizeIshikiKakeRt/WriteMstSizeIshikiKakeRt", null, "WriteMstMainteSizeIshikiKakeRt", "UdtMstSizeIshikiKakeRt", "SEDAI_NO", "K0E0_MST_SIZE_ISHIKI_KAKE_RT.SUCCESS ERROR")]
        [InlineData("K0E0_MstSizeIshikiKakeRtB/WriteMstSizeIshikiKakeRtB", null, "WriteMstMainteSizeIshikiKakeRtB", "UdtMstSizeIshikiKakeRtB", "BUKEN_NO", "K0E0_MST_SIZE_ISHIKI_KAKE_RT_B.SUCCESS ERROR")]
        [InlineData("K0E0_MstSizeTanka/WriteMstSizeTanka", null, "WriteMstMainteSizeTanka", "UdtMstSizeTanka", "SEDAI_NO", "K0E0_MST_SIZE_TANKA.SUCCESS ERROR")]
        [InlineData("K0E0_MstSizeTankaB/WriteMstSizeTankaB", null, "WriteMstMainteSizeTankaB", "UdtMstSizeTankaB", "BUKEN_NO", "K0E0_MST_SIZE_TANKA_B.SUCCESS ERROR_DB")]
        [InlineData("K0E0_MstYotosekoBugakari/WriteMstYotosekoBugakari", null, "WriteMstMainteYotosekoBugakari", "UdtMstYotosekoBugakari", "SEDAI_NO", "K0E0_MST_YOTOSEKO_BUGAKARI.SUCCESS ERROR_DB")]
        [InlineData("K0E0_MstYotosekoBugakariB/WriteMstYotosekoBugakariB", null, "WriteMstMainteYotosekoBugakariB", "UdtMstYotosekoBugakariB", "BUKEN_NO", "K0E0_MST_YOTOSEKO_BUGAKARI_B.SUCCESS ERROR_DB")]
        [InlineData("K0N0_HanyoBunsho/UpdateHanyoBunsho", null, "WriteHanyoBunsho", "UdtHanyoBunshoRet", null, "K0N0_UPD_HANYO_BUNSHO.SUCCESS FAILED")]
        public void Writes_send_both_rows_in_one_table_and_report_failure(string op, string wrapper, string proc, string table, string key, string okFail)
        {
            // For example, "K0E0_MST_ISHIKI.NORMAL WARN" splits into "K0E0_MST_ISHIKI.NORMAL" and
            // "WARN".
            string[] status = okFail.Split(' ');
            // Everything through the dot, "K0E0_MST_ISHIKI." in that example, is later put back in
            // front of the failure member.
            string statusEnum = status[0].Substring(0, status[0].IndexOf('.') + 1);
            // a list body, or the list inside the key object (SEDAI_NO or BUKEN_NO 1 beside it)
            JToken body = wrapper == null ? (JToken)new JArray(rows) : new JObject { ["SEDAI_NO"] = 1, ["BUKEN_NO"] = 1, [wrapper] = new JArray(rows) };

            // With no wrapper the body is the bare array, so any key must come from row(1); with a
            // wrapper, SEDAI_NO and BUKEN_NO 1 sit beside the list.
            Reply reply = post(op, body.ToString());

            Assert.Equal(status[0], reply.Status);
            // The parameters the write procedure received on that post.
            JObject prms = Server.Params(proc);
            // Both rows must arrive together in the one table parameter, in order.
            holdsTheRows(prms[table]);
            if (key != null)
            {
                // the key of the first row (or of the key object) goes beside the table
                Assert.Equal(1, (int)prms[key]);
            }

            // Writes have no no-rows case; only success and failure are checked.
            Server.Fails(proc);
            Assert.Equal(statusEnum + status[1], post(op, body.ToString()).Status);
        }

        [Fact]
        public void Reads_send_their_keys_as_the_procedures_take_them()
        {
            // No rows are seeded here; only the parameters sent are examined, whatever each read
            // replies.
            post("K0N0_HanyoBunsho/GetHanyoBunshoAll", "{}");
            post("K0E0_MstBuzai/GetBunyaDaiChuShoSaiBunruiTree", "{}");
            post("K0E0_MstBuzai/GetMstBuzaiMeisho", "{}");
            post("K0E0_MstShumokuKamokuSaimoku/GetShuKaSaimokuTree", SKS);

            // all texts: no kind; the classification tree: no generation and one empty key row
            Assert.Equal(JTokenType.Null, Server.Params("ReadHanyoBunsho")["BUNSHO_SHUBETSU_KBN"].Type);
            // Posted with "{}", this read sends no generation and one key row.
            JObject tree = Server.Params("ReadMstMainteBunDaiChuShobunruiTree");
            Assert.Equal(JTokenType.Null, tree["SEDAI_NO"].Type);
            // Both key tables must hold a single row whose every property is null.
            Assert.All(new[] { tree["UdtKeyBunyaDaiChuShoBunruiPrm"], Server.Params("ReadMstMainteBuzaiMeishoList")["UdtMeishoTekiyoPrm"] },
                t => Assert.All(((JObject)Assert.Single(t)).Properties(), p => Assert.Equal(JTokenType.Null, p.Value.Type)));
            // The SHUMOKU_CD from SKS must reach the tree procedure's key table unchanged.
            Assert.Equal("01", (string)Assert.Single(Server.Params(TREE)["UdtShumokuKamokuSaimokuPrm"])["SHUMOKU_CD"]);
        }

        [Fact]
        public void A_write_keyed_by_its_first_row_sends_nothing_without_rows()
        {
            // WriteMstIshiki takes SEDAI_NO from its first row in the write theory; an empty list
            // gives it none.
            Reply reply = post("K0E0_MstIshiki/WriteMstIshiki", new object[0]);

            // Any code but 200 is accepted.
            Assert.NotEqual(200, reply.Code);
            // No procedure call may be recorded at all.
            Assert.Empty(Server.Calls());
        }
    }
}
