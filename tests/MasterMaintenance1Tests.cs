/*
 * Drives the master-maintenance services through Server, whose stored procedures each test
 * scripts. Server.Rows gives a procedure its result rows, Server.Fails makes it fail, Server.Post
 * calls a service path and yields a Reply with Status and Json, and Server.Params returns what the
 * service sent to a procedure. Each test sets up the procedures, posts a request, then checks the
 * status string, the returned rows and the recorded parameters. The large theory packs each
 * screen's read and write contract into one row of strings that its body unpacks. The facts cover
 * calls with extra fields or behaviour that one row can't express.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The master-maintenance services of IService1.cs (K0A0, K0B0, K0C0) through the running host
    /// </summary>
    public class MasterMaintenance1Tests
    {
        /// <summary>
        /// xUnit builds a new instance for every test case, each InlineData row included, so
        /// Server.Reset runs before each one. Tests such as the GetBukenHasuKbnList fact script no
        /// rows at all and depend on starting from the reset state.
        /// </summary>
        public MasterMaintenance1Tests()
        {
            Server.Reset();
        }

        /// <summary>
        /// A screen's job: the Get returns the procedure's rows (and sends its key), the edited rows go back in one table,
        /// a failure return value gives the failure status and no rows their own. get: "[PARAM=]body[>rows property]"; write: "Op[>list property]".
        /// </summary>
        [Theory]
        [InlineData("K0A0_MstChotatsuBunrui", "GetChotatsuBunruiList", "", "ReadMstMainteChotatsuBunruiList", "K0A0_MST_CHOTATSU_BUNRUI.NORMAL", "FAILED", "NOT_FOUND", "WriteMstChotatsuBunrui", "WriteMstMainteChotatsuBunrui", "UdtMstChotatsuBunrui", "NORMAL", "FAILED", "CHOTATSU_BUNRUI_CD")]
        [InlineData("K0A0_MstKeisanPattern", "GetMstKeisanPatternList", "OPTION_CD=1", "ReadMstMainteKeisanPatternList", "K0A0_MST_KEISAN_PATTERN.NORMAL", "FAILED", "NOT_FOUND", "WriteMstKeisanPattern", "WriteMstMainteKeisanPattern", "UdtMstKeisanPattern", "NORMAL", "FAILED", "KEISAN_PATTERN_CD")]
        [InlineData("K0A0_MstKosuShubetsu", "GetMstKosuShubetsuList", "", "ReadMstMainteKosuShubetsuList", "K0A0_MST_KOSU_SHUBETSU.NORMAL", "FAILED", "NOT_FOUND", "WriteMstKosuShubetsu", "WriteMstMainteKosuShubetsu", "UdtMstKosuShubetsu", "NORMAL", "FAILED", "KOSU_SHUBETSU_CD")]
        [InlineData("K0A0_MstMaker", "GetMstMakerList", "", "ReadMstMainteMakerList", "K0A0_MST_MAKER.NORMAL", "FAILED", "NOT_FOUND", "WriteMstMainteMaker", "WriteMstMainteMaker", "UdtMstMaker", "NORMAL", "FAILED", "MAKER_CD")]
        [InlineData("K0A0_MstMeisaiGakushu", "GetMeisaiGakushuList", "", "ReadMstMeisaiGakushuList", "K0A0_GET_MEISAI_GAKUSHU_LIST.SUCCESS", "ERROR", "SUCCESS", "WriteMeisaiGakushuList>MeisaiGakushuList", "WriteMstMainteMeisaiGakushu", "UdtMstMeisaiGakushu", "K0A0_WRITE_MEISAI_GAKUSHU_LIST.SUCCESS", "ERROR", "MEISHO_NM")]
        [InlineData("K0A0_MstMeishoBunrui", "GetMstMeishoBunruiList", "", "ReadMstMainteMeishoBunruiList", "K0A0_MST_MEISHO_BUNRUI.NORMAL", "FAILED", "NOT_FOUND", "WriteMstMeishoBunrui", "WriteMstMainteMeishoBunrui", "UdtMstMeishoBunrui", "NORMAL", "FAILED", "MEISHO_BUNRUI_CD")]
        [InlineData("K0A0_MstMojiNinshiki", "GetMstMainteMojiNinshikiList", "KAISHA_NO=1", "ReadMstMainteMojiNinshikiList", "K0A0_MST_MOJININSHIKI.NORMAL", "FAILED", "NOT_FOUND", "WriteMstMainteMojiNinshiki", "WriteMstMainteMojiNinshiki", "UdtMstMojiNinshiki", "NORMAL", "FAILED", "SHIKIBETSU_MOJIRETSU")]
        [InlineData("K0A0_MstSedai", "GetSedaiList", "MASTER_KBN=1", "ReadMstMainteSedaiList", "K0A0_MST_SEDAI_GET_SEDAI_LIST.NORMAL", "ERROR", "NO_WORKING", "EditSedaiMst", "WriteMstMainteSedai", "UdtMstSedai", "K0A0_MST_SEDAI_EDIT_SEDAI_MST.NORMAL", "ERROR", "SEDAI_NM")]
        [InlineData("K0A0_MstSeko", "GetMstSekoList", "", "ReadMstMainteSekoList", "K0A0_MST_SEKO.NORMAL", "ERROR", "NO_WORKING", "WriteMstSeko", "WriteMstMainteSeko", "UdtMstSeko", "NORMAL", "ERROR", "SEKO_CD")]
        [InlineData("K0A0_MstShiten", "GetMstShitenList", "", "ReadMstMainteShitenList", "K0A0_MST_SHITEN.NORMAL", "ERROR", "NO_WORKING", "WriteMstShiten", "WriteMstMainteShiten", "UdtMstShiten", "NORMAL", "ERROR", "SHITEN_CD")]
        [InlineData("K0A0_MstTani", "GetMstTaniList", "", "ReadMstMainteTaniList", "K0A0_MST_TANI.NORMAL", "DB_ERR", "NO_DATA", "WriteMstTani", "WriteMstMainteTani", "UdtMstTani", "NORMAL", "DB_ERR", "TANI_CD")]
        [InlineData("K0A0_MstTaniHenkan", "GetMstTaniHenkanList", "", "ReadMstMainteTaniHenkanList", "K0A0_MST_TANI_HENKAN.NORMAL", "DB_ERR", "NO_DATA", "WriteMstTaniHenkan", "WriteMstMainteTaniHenkan", "UdtMstTaniHenkan", "NORMAL", "DB_ERR", "TANI_NM")]
        [InlineData("K0A0_MstTeiKakeritsu", "GetTeiKakeritsuList", "", "ReadMstMainteTeiKakeritsuList", "K0A0_MST_TEI_KAKERITSU.正常終了", "異常終了", "データなし", "WriteMstTeiKakeritsu>mstDataList", "WriteMstMainteTeiKakeritsu", "UdtMstTeiKakeritsu", "正常終了", "異常終了", "TEI_KAKERITSU_CD")]
        [InlineData("K0A0_MstUkeoisha", "GetUkeoishaList", "", "ReadMstMainteUkeoishaList", "K0A0_MST_UKEOISHA_GET_UKEOISHA_LIST.GET_SUCCESS", "ERROR", "NOT_FOUND", "EditUkeoishaMst", "WriteMstMainteUkeoisha", "UdtMstUkeoisha", "K0A0_MST_UKEOISHA_EDIT_UKEOISHA_MST.EDIT_SUCCESS", "ERROR", "UKEOISHA_CD")]
        [InlineData("K0A0_MstUser", "GetUserList", "", "ReadMstMainteUserList", "K0A0_MST_USER_GET_USER_LIST.GET_SUCCESS", "ERROR", "NOT_FOUND", "EditUserMst", "WriteMstMainteUser", "UdtMstUser", "K0A0_MST_USER_EDIT_USER_MST.EDIT_SUCCESS", "ERROR", "USER_NM")]
        [InlineData("K0A0_MstYoto", "GetMstYotoList", "", "ReadMstMainteYotoList", "K0A0_MST_YOTO.GET_SUCCESS", "ERROR", "NOT_FOUND", "WriteMstYoto", "WriteMstMainteYoto", "UdtMstYoto", "K0A0_MST_YOTO.EDIT_SUCCESS", "ERROR", "YOTO_CD")]
        [InlineData("K0B0_MstHanyoMeisho", "GetMstHanyoMeishoList", "", "ReadMstMainteHanyoMeishoList", "K0B0_MST_HANYO_MEISHO.GET_SUCCESS", "ERROR", "NOT_FOUND", "WriteMstHanyoMeisho", "WriteMstMainteHanyoMeishoDetail", "UdtMstHanyoMeisho", "K0B0_MST_HANYO_MEISHO.EDIT_SUCCESS", "ERROR", "MEISHO_CD")]
        [InlineData("K0B0_MstHasuChoseiKbn", "GetMstMainteHasuKbnList", "", "ReadMstMainteHasuKbnList", "K0B0_GET_HASUKBN_LIST.Success", "DataBaseAccessError", "NotFound", "WriteMstMainteHasuKbn>MstHasuKbnList", "WriteMstMainteHasuKbn", "UdtMstHasuKbn", "K0B0_GET_HASUKBN_LIST.Success", "DataBaseAccessError", "HASU_CHOSEI_CD")]
        [InlineData("K0B0_MstSedaiChoseiKanri", "GetMstSedaiKanriList", "", "ReadMstMainteSedaiKanriList", "K0B0_GET_SEDAIKANRI_LIST.Success", "DataBaseAccessError", "NotFound", "WriteMstSedaiKanri>MstSedaiKanriList", "WriteMstMainteSedaiKanri", "UdtMstSedaiKanri", "K0B0_GET_SEDAIKANRI_LIST.Success", "DataBaseAccessError", "SEDAI_KANRI_NM")]
        [InlineData("K0B0_MstSedaiKanri", "GetMstSedaiKanriList", "", "ReadMstMainteSedaiKanriList", "K0B0_MST_SEDAI_KANRI.READ_SUCCESS", "READ_FAILED", "SELECT_ZERO", "WriteMstSedaiKanri>MstSedaiKanriList", "WriteMstMainteSedaiKanri", "UdtMstSedaiKanri", "K0B0_MST_SEDAI_KANRI.READ_SUCCESS", "READ_FAILED", "SEDAI_KANRI_NM")]
        [InlineData("K0C0_MstBukenGaiyoBunseki", "GetMstBukenGaiyoBunseki", "BUKEN_NO={\"BukenNo\":1}>GaiyoBunsekiJohoList", "ReadMstMainteBukenGaiyoBunseki", "K0C0_GET_GAIYO_BUNSEKI.READ_SUCCESS", "READ_FAILED", "READ_SUCCESS", "WriteMstBukenGaiyoBunseki>GaiyoBunsekiJohoList", "WriteMstMainteGaiyoBunsekiJoho", "UdtMstGaiyoBunsekiJoho", "K0C0_WRITE_GAIYO_BUNSEKI.WRITE_SUCCESS", "WRITE_FAILED", "KOMOKU_NO")]
        [InlineData("K0C0_MstGaibuBuzaiHenkan", "GetMstGaibuBuzaiHenkanList", "SEDAI_NO=1", "ReadMstMainteGaibuBuzaiHenkanList", "K0C0_MST_GAIBU_BUZAI_HENKAN.READ_SUCCESS", "READ_FAILED", "SELECT_ZERO", "WriteMstGaibuBuzaiHenkan", "WriteMstMainteGaibuBuzaiHenkan", "UdtMstGaibuBuzaiHenkan", "K0C0_MST_GAIBU_BUZAI_HENKAN.READ_SUCCESS", "READ_FAILED", "BUZAI_CD")]
        [InlineData("K0C0_MstGentani", "GetMstGentani", "BUKEN_NO={\"BukenNo\":1}>GentaniList", "ReadMstMainteGentani", "K0C0_GET_GENTANI.READ_SUCCESS", "READ_FAILED", "READ_SUCCESS", "WriteMstGentani>GentaniList", "WriteMstMainteGentani", "UdtMstGentani", "K0C0_WRITE_GENTANI.WRITE_SUCCESS", "WRITE_FAILED", "KOMOKU_NO")]
        [InlineData("K0C0_MstInjijun", "GetMstInjijunList", "SEDAI_NO=1", "ReadMstMainteInjijunList", "K0C0_MST_INJIJUN.READ_SUCCESS", "READ_FAILED", "SELECT_ZERO", "WriteMstInjijun", "WriteMstMainteInjijun", "UdtMstInjijun", "K0C0_MST_INJIJUN.READ_SUCCESS", "READ_FAILED", "KAMOKU_CD")]
        [InlineData("K0C0_MstInjijunB", "GetMstInjijunBList", "BUKEN_NO=1", "ReadMstMainteInjijunBList", "K0C0_MST_INJIJUN_B.READ_SUCCESS", "READ_FAILED", "SELECT_ZERO", "WriteMstInjijunB", "WriteMstMainteInjijunB", "UdtMstInjijunB", "K0C0_MST_INJIJUN_B.READ_SUCCESS", "READ_FAILED", "KAMOKU_CD")]
        [InlineData("K0C0_MstIshikiShuyaku", "GetMstIshikiShuyakuList", "SEDAI_NO=1", "ReadMstMainteIshikiShuyakuList", "K0C0_MST_ISHIKI_SHUYAKU.SUCCEED", "ERROR", "FOUND_NONE", "WriteMstIshikiShuyaku", "WriteMstMainteIshikiShuyaku", "UdtMstIshikiShuyaku", "K0C0_MST_ISHIKI_SHUYAKU.SUCCEED", "ERROR", "ISHIKI_CD")]
        [InlineData("K0C0_MstIshikiShuyakuB", "GetMstIshikiShuyakuBList", "BUKEN_NO=1", "ReadMstMainteIshikiShuyakuBList", "K0C0_MST_ISHIKI_SHUYAKU_B.SUCCEED", "ERROR", "FOUND_NONE", "WriteMstIshikiShuyakuB", "WriteMstMainteIshikiShuyakuB", "UdtMstIshikiShuyakuB", "K0C0_MST_ISHIKI_SHUYAKU_B.SUCCEED", "ERROR", "ISHIKI_CD")]
        [InlineData("K0C0_MstKaisoHasu", "GetMstKaisoHasuList", "SEDAI_NO=1", "ReadMstMainteKaisoHasuList", "K0C0_MST_KAISO_HASU.SUCCEED", "ERROR", "FOUND_NONE", "WriteMstKaisoHasu", "WriteMstMainteKaisoHasu", "UdtMstKaisoHasu", "K0C0_MST_KAISO_HASU.SUCCEED", "ERROR", "HASU_CHOSEI_CD")]
        [InlineData("K0C0_MstKaisoHasuB", "GetMstKaisoHasuBList", "BUKEN_NO=1", "ReadMstMainteKaisoHasuBList", "K0C0_MST_KAISO_HASU_B.SUCCEED", "ERROR", "FOUND_NONE", "WriteMstKaisoHasuB", "WriteMstMainteKaisoHasuB", "UdtMstKaisoHasuB", "K0C0_MST_KAISO_HASU_B.SUCCEED", "ERROR", "HASU_CHOSEI_CD")]
        [InlineData("K0C0_MstKigakuTaishogai", "GetMstKigakuTaishogaiList", "SEDAI_NO=1", "ReadMstMainteKigakuTaishogaiList", "K0C0_MST_KIGAKU_TAISHOGAI.SUCCEED", "ERROR", "FOUND_NONE", "WriteMstKigakuTaishogai", "WriteMstMainteKigakuTaishogai", "UdtMstKigakuTaishogai", "K0C0_MST_KIGAKU_TAISHOGAI.SUCCEED", "ERROR", "BUZAI_CD")]
        [InlineData("K0C0_MstKigakuTaishogaiB", "GetMstKigakuTaishogaiBList", "BUKEN_NO=1", "ReadMstMainteKigakuTaishogaiBList", "K0C0_MST_KIGAKU_TAISHOGAI_B.SUCCEED", "ERROR", "FOUND_NONE", "WriteMstKigakuTaishogaiB", "WriteMstMainteKigakuTaishogaiB", "UdtMstKigakuTaishogaiB", "K0C0_MST_KIGAKU_TAISHOGAI_B.SUCCEED", "ERROR", "BUZAI_CD")]
        [InlineData("K0C0_MstSetsubiIkatsu", "GetMstSetsubiIkatsuList", "SEDAI_NO=1", "ReadMstMainteSetsubiIkatsuList", "K0C0_SETSUBI_IKATSU.NORMAL", "ABNORMAL", "COUNT_ZERO", "WriteMstMainteSetsubiIkatsu", "WriteMstMainteSetsubiIkatsu", "UdtMstSetsubiIkatsu", "K0C0_SETSUBI_IKATSU.NORMAL", "ABNORMAL", "SETSUBI_KOJI_NM")]
        [InlineData("K0C0_MstSetsubiIkatsuB", "GetMstSetsubiIkatsuBList", "BUKEN_NO=1", "ReadMstMainteSetsubiIkatsuBList", "K0C0_MST_SETSUBI_IKATSU_B.NORMAL", "ABNORMAL", "COUNT_ZERO", "WriteMstMainteSetsubiIkatsuB", "WriteMstMainteSetsubiIkatsuB", "UdtMstSetsubiIkatsuB", "K0C0_MST_SETSUBI_IKATSU_B.NORMAL", "ABNORMAL", "SETSUBI_KOJI_NM")]
        [InlineData("K0C0_MstTeiKakeritsuB", "GetTeiKakeritsuBList", "BUKEN_NO=1", "ReadMstMainteTeiKakeritsuBList", "K0C0_MST_TEI_KAKERITSU_B.NORMAL", "ABNORMAL", "COUNT_ZERO", "WriteMstTeiKakeritsuB", "WriteMstMainteTeiKakeritsuB", "UdtMstTeiKakeritsuB", "K0C0_MST_TEI_KAKERITSU_B.NORMAL", "ABNORMAL", "TEI_KAKERITSU_CD")]
        [InlineData("K0C0_MstYakanKbn", "GetMstYakanKbnList", "SEDAI_NO=1", "ReadMstMainteYakanKbnList", "K0C0_MST_YAKAN_KBN.NORMAL", "ABNORMAL", "COUNT_ZERO", "WriteMstYakanKbn", "WriteMstMainteYakanKbn", "UdtMstYakanKbn", "K0C0_MST_YAKAN_KBN.NORMAL", "ABNORMAL", "YAKAN_KBN_NM")]
        [InlineData("K0C0_MstYakanKbnB", "GetMstYakanKbnBList", "BUKEN_NO=1", "ReadMstMainteYakanKbnBList", "K0C0_MST_YAKAN_KBN_B.NORMAL", "ABNORMAL", "COUNT_ZERO", "WriteMstYakanKbnB", "WriteMstMainteYakanKbnB", "UdtMstYakanKbnB", "K0C0_MST_YAKAN_KBN_B.NORMAL", "ABNORMAL", "YAKAN_KBN_NM")]
        public void A_master_is_read_and_written_back(string svc, string getOp, string get, string readProc, string getOk, string getFail, string getNone,
            string write, string writeProc, string table, string writeOk, string writeFail, string key)
        {
            // g is the get spec split at '>': g[0] is "[PARAM=]body", and g[1], when present,
            // names the reply property that holds the rows. w likewise gives the write operation
            // and the property that wraps the list. For "BUKEN_NO={\"BukenNo\":1}>GentaniList", g
            // is [BUKEN_NO={"BukenNo":1}, GentaniList].
            string[] g = get.Split('>'), w = write.Split('>');
            // param is the text before the first '=', or null when there is none: "OPTION_CD=1"
            // gives OPTION_CD, and an empty get spec gives null.
            string param = g[0].Contains("=") ? g[0].Substring(0, g[0].IndexOf('=')) : null;
            // body drops the "PARAM=" part, so OPTION_CD=1 leaves "1". status is getOk up to its
            // first dot with the dot kept, e.g. "K0A0_MST_MAKER.". It prefixes the failure status,
            // the none status and any short write status.
            string body = param == null ? g[0] : g[0].Substring(param.Length + 1), getPath = svc + ".svc/" + getOp, status = getOk.Split('.')[0] + ".";
            // Keys ending in _NO get the numbers 7 and 8, others the strings "a" and "b"; among
            // the rows above only KOMOKU_NO takes the numeric branch.
            JToken[] keys = key.EndsWith("_NO") ? new JToken[] { 7, 8 } : new JToken[] { "a", "b" };
            // Two rows holding only the key column, e.g. [{"MAKER_CD":"a"},{"MAKER_CD":"b"}]. The
            // same array serves as the scripted read result and as the write payload.
            JArray rows = new JArray(keys.Select(k => new JObject { [key] = k }));
            // A write spec with a list property posts {property: rows}, e.g.
            // {"GentaniList":[...]}; otherwise the bare array is posted.
            JToken writeBody = w.Length > 1 ? new JObject { [w[1]] = rows } : (JToken)rows;
            // A write status without a dot is short and takes the read prefix: "NORMAL" becomes
            // "K0A0_MST_MAKER.NORMAL", while "K0A0_MST_YOTO.EDIT_SUCCESS" stays as given.
            writeOk = writeOk.Contains(".") ? writeOk : status + writeOk;
            Server.Rows(readProc, rows);

            // An empty body is posted as the text "null"; otherwise the text after PARAM= is
            // posted, such as "1" or the BukenNo object.
            Reply reply = Server.Post(getPath, body == "" ? "null" : body, "me");

            Assert.Equal(getOk, reply.Status);
            // Casting every token to string lets numeric and text keys compare alike, so 7 becomes
            // "7" on both sides. Rows come from the named reply property when g has one; otherwise
            // the reply itself must be the array. Order must match the scripted rows.
            Assert.Equal(keys.Select(k => (string)k), (g.Length > 1 ? reply.Json[g[1]] : reply.Json).Select(r => (string)r[key]));
            JObject sent = Server.Params(readProc);
            // The service passes its own operation name to the read procedure as UPDATE_PG.
            Assert.Equal(getOp, (string)sent["UPDATE_PG"]);
            // Where a PARAM is given it must reach the procedure as 1. This holds even when the
            // body is the {"BukenNo":1} object rather than a bare 1.
            Assert.True(param == null || (int)sent[param] == 1);

            reply = Server.Post(svc + ".svc/" + w[0], writeBody);

            Assert.Equal(writeOk, reply.Status);
            // The write procedure receives the rows as the parameter named by table, with the keys
            // in posted order.
            Assert.Equal(keys.Select(k => (string)k), Server.Params(writeProc)[table].Select(r => (string)r[key]));

            // The failure cases come after the success path, because Fails and Rows change the
            // script for every later post.
            Server.Fails(readProc);
            Assert.Equal(status + getFail, Server.Post(getPath, body == "" ? "null" : body).Status);
            // The next assertion expects getNone, so these empty rows must replace the failure set
            // for readProc just above. For the K0C0 BukenGaiyoBunseki and Gentani rows getNone is
            // READ_SUCCESS, so an empty read has no separate status there.
            Server.Rows(readProc, new object[0]);
            Assert.Equal(status + getNone, Server.Post(getPath, body == "" ? "null" : body).Status);
            Server.Fails(writeProc);
            // The write failure keeps the prefix of the full write status:
            // "K0A0_MST_YOTO.EDIT_SUCCESS" gives "K0A0_MST_YOTO.ERROR". A short "NORMAL", already
            // prefixed above, gives "K0A0_MST_MAKER.FAILED".
            Assert.Equal(writeOk.Split('.')[0] + "." + writeFail, Server.Post(svc + ".svc/" + w[0], writeBody).Status);
        }

        [Fact]
        public void MstTorikomi_writes_the_masters_in_one_call_and_reports_the_result_in_the_body()
        {
            // The checks below show the mapping: YakanKbnMaster arrives as the table
            // UdtMstYakanKbn, tree as TREE, and bit_Taisho_Yakan as Taisho_Yakan.
            var body = new { YakanKbnMaster = new[] { new { YAKAN_KBN = 1 }, new { YAKAN_KBN = 2 } }, tree = "t", bit_Taisho_Yakan = true };

            Reply reply = Server.Post("K0A0_MstTorikomi.svc/writeMstTorikomi", body);

            // The status prefix is B010_MST_TORIKOMI rather than the K0A0 service name. Success is
            // also reported in the body as WRITE_RESULT true.
            Assert.Equal("B010_MST_TORIKOMI.SUCCESS", reply.Status);
            Assert.True((bool)reply.Json["WRITE_RESULT"]);
            JObject sent = Server.Params("WriteMstTorikomi");
            Assert.Equal(new[] { 1, 2 }, sent["UdtMstYakanKbn"].Select(r => (int)r["YAKAN_KBN"]));
            Assert.Equal("t", (string)sent["TREE"]);
            Assert.True((bool)sent["Taisho_Yakan"]);

            // Even with a failing procedure the call still returns a body, carrying FAILURE status
            // and WRITE_RESULT false.
            Server.Fails("WriteMstTorikomi");
            reply = Server.Post("K0A0_MstTorikomi.svc/writeMstTorikomi", body);
            Assert.Equal("B010_MST_TORIKOMI.FAILURE", reply.Status);
            Assert.False((bool)reply.Json["WRITE_RESULT"]);
        }

        [Fact]
        public void MstTorikomi_sends_the_columns_of_each_master_row()
        {
            // Two masters in one post, each of which must land in its own table parameter.
            var body = new
            {
                KamokuMaster = new[] { new { SEDAI_NO = 3, SHUMOKU_CD = "s1", KAMOKU_CD = "k1", KAMOKU_NM = "n1" }, new { SEDAI_NO = 3, SHUMOKU_CD = "s2", KAMOKU_CD = "k2", KAMOKU_NM = "n2" } },
                GroupMei_8600 = new[] { new { CATEGORY_NO = 8600, HANYO_NO = 1, HANYO_NM = "g1" }, new { CATEGORY_NO = 8600, HANYO_NO = 2, HANYO_NM = "g2" } },
            };

            Assert.Equal("B010_MST_TORIKOMI.SUCCESS", Server.Post("K0A0_MstTorikomi.svc/writeMstTorikomi", body).Status);

            JObject sent = Server.Params("WriteMstTorikomi");
            // Joining each row's values in column order checks both the values and their order.
            // The row {3, s1, k1, n1} must arrive as "3 s1 k1 n1", so a reordered or dropped
            // column fails the assertion.
            Assert.Equal(new[] { "3 s1 k1 n1", "3 s2 k2 n2" }, sent["UdtMstTorikomi_Kamoku"].Select(r => string.Join(" ", r.Values())));
            Assert.Equal(new[] { "8600 1 g1", "8600 2 g2" }, sent["UdtMstTorikomi_GroupMei_8600"].Select(r => string.Join(" ", r.Values())));
        }

        [Fact]
        public void MstTorikomi_exports_the_rows_of_the_chosen_generations()
        {
            // These scripted rows are what the export must hand back unchanged and in order.
            Server.Rows("ReadMstShutsuryoku_Buzai", new[] { new { BUZAI_CD = "b1" }, new { BUZAI_CD = "b2" } });

            // tree is posted as well but is not checked below.
            Reply reply = Server.Post("K0A0_MstTorikomi.svc/readMstShutsuryokuBuzai", new { buzaiTankaSedai = 3, tree = "t" });

            Assert.Equal("B010_MST_SHUTSURYOKU.SUCCESS", reply.Status);
            Assert.Equal(new[] { "b1", "b2" }, reply.Json.Select(r => (string)r["BUZAI_CD"]));
            // The request field buzaiTankaSedai must reach the procedure as BUZAI_TANKA_SD.
            Assert.Equal(3, (int)Server.Params("ReadMstShutsuryoku_Buzai")["BUZAI_TANKA_SD"]);
        }

        /// <summary>
        /// The three reads take the generation in two shapes, an object with TeiKakeristuSedaiNo or
        /// a bare number. Both must reach the procedure as TEI_KAKERITSU_SEDAI_NO 3.
        /// </summary>
        [Theory]
        [InlineData("ReadGroupNmList", "{\"TeiKakeristuSedaiNo\":3}")]
        [InlineData("ReadGaiyoBunsekiJohoMst", "3")]
        [InlineData("ReadGentaniJohoMst", "3")]
        public void MstTeiKakeritsu_generation_reads_report_no_data_only_without_rows(string op, string body)
        {
            // One scripted row gives the normal-end status.
            Server.Rows(op, new[] { new { KOMOKU_NO = 1 } });
            Assert.Equal("K0A0_MST_TEI_KAKERITSU.正常終了", Server.Post("K0A0_MstTeiKakeritsu.svc/" + op, body).Status);
            Assert.Equal(3, (int)Server.Params(op)["TEI_KAKERITSU_SEDAI_NO"]);

            // With no rows the status switches to the no-data one; only the row count differs from
            // the call above.
            Server.Rows(op, new object[0]);
            Assert.Equal("K0A0_MST_TEI_KAKERITSU.データなし", Server.Post("K0A0_MstTeiKakeritsu.svc/" + op, body).Status);
        }

        [Fact]
        public void GetBukenHasuKbnList_gives_one_empty_row_when_the_estimate_has_none()
        {
            // No rows are scripted for ReadBukenHasuKbnList, so estimate 5 has none.
            Reply reply = Server.Post("K0B0_MstHasuChoseiKbn.svc/GetBukenHasuKbnList", 5);

            Assert.Equal("K0B0_GET_BUKEN_HASUKBN_LIST.NotFound", reply.Status);
            // Assert.Single fails unless exactly one row comes back, and that row's HASU_CHOSEI_CD
            // must be null. The reply is therefore a blank row rather than an empty list.
            Assert.Null((string)Assert.Single(reply.Json)["HASU_CHOSEI_CD"]);
            Assert.Equal(5, (int)Server.Params("ReadBukenHasuKbnList")["BUKEN_NO"]);
        }

        [Fact]
        public void WriteBukenHasuKbn_sends_the_estimate_the_lists_and_the_parent()
        {
            var body = new { BUKEN_NO = 5, MstHasuKbnList = new[] { new { HASU_CHOSEI_CD = "a" }, new { HASU_CHOSEI_CD = "b" } }, OyaMstHasuKbn = new { HASU_CHOSEI_CD = "o" } };

            // A successful write reports the K0B0_GET_BUKEN_HASUKBN_LIST prefix.
            Assert.Equal("K0B0_GET_BUKEN_HASUKBN_LIST.Success", Server.Post("K0B0_MstHasuChoseiKbn.svc/WriteBukenHasuKbn", body).Status);

            JObject sent = Server.Params("WriteBukenHasuKbn");
            Assert.Equal(5, (int)sent["BUKEN_NO"]);
            Assert.Equal(new[] { "a", "b" }, sent["UdtMstHasuKbn"].Select(r => (string)r["HASU_CHOSEI_CD"]));
            // The single parent object arrives as the one-row table UdtMstHasuKbnOya, kept
            // separate from the list table.
            Assert.Equal("o", (string)Assert.Single(sent["UdtMstHasuKbnOya"])["HASU_CHOSEI_CD"]);
        }

        [Theory]
        [InlineData("K0C0_MstKaisoHasu.svc/WriteMstKaisoHasu", "WriteMstMainteKaisoHasu", "SEDAI_NO")]
        [InlineData("K0C0_MstYakanKbnB.svc/WriteMstYakanKbnB", "WriteMstMainteYakanKbnB", "BUKEN_NO")]
        public void A_generation_or_estimate_write_sends_the_key_of_its_first_row(string path, string proc, string key)
        {
            // Two rows with keys 7 and 8 are posted; the reply status is not checked.
            Server.Post(path, new[] { new JObject { [key] = 7 }, new JObject { [key] = 8 } });

            // The procedure's scalar key comes from the first posted row, so it must be 7, not 8.
            Assert.Equal(7, (int)Server.Params(proc)[key]);
        }
    }
}
