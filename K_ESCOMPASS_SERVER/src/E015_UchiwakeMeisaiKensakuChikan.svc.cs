/*
 * Serves the IE015_UchiwakeMeisaiKensakuChikan service contract, whose operations run stored
 * procedures and return their rows. Most operations follow one path: getDataBaseAccess gets a
 * procedure type's name and the calling method's name, parameters are bound as scalars or as
 * table-valued DataTables built by List2DataTable, and ExecProcedure runs. dba.ReturnValue is then
 * mapped to a status constant with setStatus before the result goes through returnResponse.
 * GetUchiwakeData and GetMeisaiData start three reads as parallel tasks, and each task fills a
 * different property of one shared result object. GetUchiwakeRelationData and
 * GetMeisaiRelationData first load head rows into an instance property, then two parallel tasks
 * attach detail and tekiyo rows to those same objects by matching numbers, so the first read must
 * finish before the tasks start. The two WriteChikan methods drop some search conditions from
 * copies of the input lists before binding them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Data;
using System.Web;
using System.ServiceModel;
using System.ServiceModel.Web;

using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// getDataBaseAccess, setStatus and returnResponse are called unqualified but not declared
    /// here, so they come from KServiceBase or its ancestors. The only instance state is the two
    /// result properties used by the relation-data reads. Every other operation works on locals and
    /// its own database access object, which its using block disposes on exit.
    /// </summary>
    public class E015_UchiwakeMeisaiKensakuChikan : KServiceBase,IE015_UchiwakeMeisaiKensakuChikan
    {
        /// <summary>
        /// Each search condition's JOKEN_SHITEI_INPUT is compared against these values.
        /// WriteChikanUchiwakeList uses the three UCHIWAKE_ constants and WriteChikanMeisaiList
        /// uses the three MEISAI_ ones. Each value is the same text as its constant's name, so
        /// editing a string changes which conditions those methods drop, while renaming a constant
        /// alone changes nothing sent.
        /// </summary>
        private const string UCHIWAKE_SU = "UCHIWAKE_SU";
        private const string MEISAI_SU = "MEISAI_SU";
        private const string UCHIWAKE_TN = "UCHIWAKE_TN";
        private const string MEISAI_TN = "MEISAI_TN";
        private const string UCHIWAKE_KG = "UCHIWAKE_KG";
        private const string MEISAI_KG = "MEISAI_KG";

        /// <summary>
        /// Shared between GetUchiwakeRelationData and its three helpers. getUchiwakeInfList
        /// replaces it with one VmUchiwakeSearchRet per head row, and the two task helpers then
        /// fill other properties of those same objects. It lives on the instance, so the steps of
        /// one call must not interleave with another relation-data call on the same instance.
        /// </summary>
        IEnumerable<VmUchiwakeSearchRet> uchiwakeSearchRet { get; set; }
        /// <summary>
        /// Plays the same role for GetMeisaiRelationData. getMeisaiInfList fills it,
        /// getMeisaiDetailList and getMeisaiTekiyoList complete its entries in parallel, and the
        /// finished array is what that call returns.
        /// </summary>
        IEnumerable<VmMeisaiSearchRet> meisaiSearchRet { get; set; }
      
        
        #region // 内訳明細検索（画面Ａ／Ｂ／Ｃ／Ｄ／Ｇ／Ｈ／Ｉ）
        /// <summary>
        /// 内訳検索一覧取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtUchiwakeSearchRet> GetSearchUchiwakeList(WsUchiwakeMeisaiSearchKey searchKey)
        {
            // The SearchUchiwakeMeisaiList type's name selects what getDataBaseAccess opens, and
            // the current method's name is passed with it. GetSearchMeisaiList uses the same type
            // and differs only in that name and the row type it requests. The using block disposes
            // the access object on every exit, including the return inside it.
            using (var dba = getDataBaseAccess(typeof(SearchUchiwakeMeisaiList).Name, MethodBase.GetCurrentMethod().Name))
            {
                // Single objects such as the search table and the key are wrapped in a one-element
                // list so that List2DataTable yields a one-row table-valued parameter. The four
                // list inputs below are bound as they are and may hold any number of rows.
                dba.SetParam("UdtUchiwakeMeisaiSearchTable", SqlDbType.Structured, new List<UdtUchiwakeMeisaiSearchTable>() { searchKey.UchiMeiSearchTable }.List2DataTable<UdtUchiwakeMeisaiSearchTable>());
                dba.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, new List<UdtKeyBukenUchiwakeMeisaiPrm>() { searchKey.KeyBukenUchiwakeMeisai }.List2DataTable<UdtKeyBukenUchiwakeMeisaiPrm>());
                dba.SetParam("UdtUchiwakeMeisaiSearchJoken", SqlDbType.Structured, searchKey.UchiMeiSearchJoukenList.List2DataTable<UdtUchiwakeMeisaiSearchJoken>());
                dba.SetParam("UdtUchiwakeMeisaiSearchMoji", SqlDbType.Structured, searchKey.UchiMeiSearchMojiList.List2DataTable<UdtUchiwakeMeisaiSearchMoji>());
                dba.SetParam("UdtUchiwakeMeisaiSearchDate", SqlDbType.Structured, searchKey.UchiMeiSearchDateList.List2DataTable<UdtUchiwakeMeisaiSearchDate>());
                dba.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, searchKey.ShumokuKamokuSaimokuList.List2DataTable<UdtShumokuKamokuSaimokuPrm>());
                // ReturnValue is read only after this call, so the switch below reflects the
                // procedure just run.
                var udtUchiwakeSearchRetList = dba.ExecProcedure<UdtUchiwakeSearchRet>();

                // Most searches here share this status mapping. A NORMAL return with zero rows
                // gives NO_DATA, one or more rows give NORMAL, and any other return value gives
                // ABNORMAL; the row list is handed to returnResponse in all three cases.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // Count() enumerates the result. An empty result is a normal outcome,
                        // reported as NO_DATA rather than as an error.
                        if (udtUchiwakeSearchRetList.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NO_DATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL);
                        }
                        break;
                    default:
                        // ABNORMAL covers every non-NORMAL return value; whatever ExecProcedure
                        // produced is still passed on below.
                        setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ABNORMAL);
                        break;
                }
                return returnResponse(udtUchiwakeSearchRetList);
            }
        }
        /// <summary>
        ///明細検索一覧取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtMeisaiSearchRet> GetSearchMeisaiList(WsUchiwakeMeisaiSearchKey searchKey)
        {
            // Uses the same procedure type and the same six parameters as GetSearchUchiwakeList
            // but reads UdtMeisaiSearchRet rows. Here the two single-row tables are built from
            // arrays instead of lists.
            using (var dba = getDataBaseAccess(typeof(SearchUchiwakeMeisaiList).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, new[] { searchKey.KeyBukenUchiwakeMeisai }.List2DataTable<UdtKeyBukenUchiwakeMeisaiPrm>());
                dba.SetParam("UdtUchiwakeMeisaiSearchTable", SqlDbType.Structured, new[] { searchKey.UchiMeiSearchTable }.List2DataTable<UdtUchiwakeMeisaiSearchTable>());
                dba.SetParam("UdtUchiwakeMeisaiSearchJoken", SqlDbType.Structured, searchKey.UchiMeiSearchJoukenList.List2DataTable<UdtUchiwakeMeisaiSearchJoken>());
                dba.SetParam("UdtUchiwakeMeisaiSearchMoji", SqlDbType.Structured, searchKey.UchiMeiSearchMojiList.List2DataTable<UdtUchiwakeMeisaiSearchMoji>());
                dba.SetParam("UdtUchiwakeMeisaiSearchDate", SqlDbType.Structured, searchKey.UchiMeiSearchDateList.List2DataTable<UdtUchiwakeMeisaiSearchDate>());
                dba.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, searchKey.ShumokuKamokuSaimokuList.List2DataTable<UdtShumokuKamokuSaimokuPrm>());
                var udtMeisaiSearchRetList = dba.ExecProcedure<UdtMeisaiSearchRet>();

                // Maps ReturnValue exactly as GetSearchUchiwakeList does, with the same
                // E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST status group.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (udtMeisaiSearchRetList.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NO_DATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL);
                        }
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ABNORMAL);
                        break;
                }
                return returnResponse(udtMeisaiSearchRetList);
            }
        }
        #endregion

        #region// 致感一覧検索（画面Ａ）

        /// <summary>
        /// 致感一覧書込み（当期・前期・内訳検索用）
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtUchiwakeSearchRet> WriteChikanUchiwakeList(WsUchiwakeMeisaiSearchKey searchKey)
        {

            // Opens the ChikanUchiwakeMeisaiList procedure type. Unlike the plain searches, the
            // condition list and the text list are trimmed before binding; the key, search table,
            // date list and ShumokuKamokuSaimoku list pass through unchanged.
            using (var dba = getDataBaseAccess(typeof(ChikanUchiwakeMeisaiList).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, new[] { searchKey.KeyBukenUchiwakeMeisai }.List2DataTable<UdtKeyBukenUchiwakeMeisaiPrm>());
                dba.SetParam("UdtUchiwakeMeisaiSearchTable", SqlDbType.Structured, new[] { searchKey.UchiMeiSearchTable }.List2DataTable<UdtUchiwakeMeisaiSearchTable>());

                //内訳の検索条件一覧の「数量」「単価」「金額」指定は、
                //致感テーブルにて使用しないので除く
                var udtUchiwakeMeisaiSearchJoken = searchKey.UchiMeiSearchJoukenList.ToList();
                // ToList above made a new list, so removals touch only this copy and the caller's
                // UchiMeiSearchJoukenList keeps every entry. Matches are collected with ToArray
                // before the loop, and each one is then removed from the copy with List.Remove,
                // which drops the first equal entry. Example: conditions [A: UCHIWAKE_SU, B: any
                // other value, C: UCHIWAKE_KG] leave the copy as [B].
                foreach (var joken in searchKey.UchiMeiSearchJoukenList.Where(
                    joken => (joken.JOKEN_SHITEI_INPUT == UCHIWAKE_SU) ||
                             (joken.JOKEN_SHITEI_INPUT == UCHIWAKE_TN) ||
                             (joken.JOKEN_SHITEI_INPUT == UCHIWAKE_KG)).ToArray())
                {
                    udtUchiwakeMeisaiSearchJoken.Remove(joken);
                }

                // Binds the trimmed copy. If every condition matched, this is a table with no
                // rows.
                dba.SetParam("UdtUchiwakeMeisaiSearchJoken", SqlDbType.Structured, udtUchiwakeMeisaiSearchJoken.List2DataTable<UdtUchiwakeMeisaiSearchJoken>());

                // Copied so that RemoveAt below cannot change the caller's text list.
                var udtUchiwakeMeisaiSearchMojiList = searchKey.UchiMeiSearchMojiList.ToList();
                //内訳の検索文字一覧の「明細内容」指定は、致感テーブルにて使用しないので除く
                if(udtUchiwakeMeisaiSearchMojiList.Count > 1)
                {
                    udtUchiwakeMeisaiSearchMojiList.RemoveAt(1);
                }
                
                dba.SetParam("UdtUchiwakeMeisaiSearchMoji", SqlDbType.Structured, udtUchiwakeMeisaiSearchMojiList.List2DataTable<UdtUchiwakeMeisaiSearchMoji>());
                dba.SetParam("UdtUchiwakeMeisaiSearchDate", SqlDbType.Structured, searchKey.UchiMeiSearchDateList.List2DataTable<UdtUchiwakeMeisaiSearchDate>());

                dba.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, searchKey.ShumokuKamokuSaimokuList.List2DataTable<UdtShumokuKamokuSaimokuPrm>());
                // Reads UdtUchiwakeSearchRet rows and applies the same NO_DATA, NORMAL and
                // ABNORMAL split as the plain searches.
                var udtUchiwakeSearchRetList = dba.ExecProcedure<UdtUchiwakeSearchRet>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (udtUchiwakeSearchRetList.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NO_DATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL);
                        }
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ABNORMAL);
                        break;
                }
                return returnResponse(udtUchiwakeSearchRetList);
            }

        }
        /// <summary>
        /// 致感明細一覧書込み（当期・前期・明細検索用）
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtMeisaiSearchRet> WriteChikanMeisaiList(WsUchiwakeMeisaiSearchKey searchKey)
        {

            // Uses the same ChikanUchiwakeMeisaiList procedure type and the same steps as
            // WriteChikanUchiwakeList. It differs in the MEISAI_ constants it uses to drop
            // conditions and in the UdtMeisaiSearchRet row type it reads back.
            using (var dba = getDataBaseAccess(typeof(ChikanUchiwakeMeisaiList).Name, MethodBase.GetCurrentMethod().Name))
            {

                dba.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, new[] { searchKey.KeyBukenUchiwakeMeisai }.List2DataTable<UdtKeyBukenUchiwakeMeisaiPrm>());
                dba.SetParam("UdtUchiwakeMeisaiSearchTable", SqlDbType.Structured, new[] { searchKey.UchiMeiSearchTable }.List2DataTable<UdtUchiwakeMeisaiSearchTable>());

                //内訳の検索条件一覧の「数量」「単価」「金額」指定は、
                //致感テーブルにて使用しないので除く
                var udtUchiwakeMeisaiSearchJoken = searchKey.UchiMeiSearchJoukenList.ToList();
                // Drops only conditions whose JOKEN_SHITEI_INPUT is MEISAI_SU, MEISAI_TN or
                // MEISAI_KG; UCHIWAKE_ conditions stay. Example: [X: MEISAI_TN, Y: UCHIWAKE_TN]
                // leaves [Y] to be bound.
                foreach (var joken in searchKey.UchiMeiSearchJoukenList.Where(
                    joken => (joken.JOKEN_SHITEI_INPUT == MEISAI_SU) ||
                             (joken.JOKEN_SHITEI_INPUT == MEISAI_TN) ||
                             (joken.JOKEN_SHITEI_INPUT == MEISAI_KG)).ToArray())
                {
                    udtUchiwakeMeisaiSearchJoken.Remove(joken);
                }

                dba.SetParam("UdtUchiwakeMeisaiSearchJoken", SqlDbType.Structured, udtUchiwakeMeisaiSearchJoken.List2DataTable<UdtUchiwakeMeisaiSearchJoken>());

                var udtUchiwakeMeisaiSearchMojiList = searchKey.UchiMeiSearchMojiList.ToList();
                //内訳の検索文字一覧の「明細内容」指定は、致感テーブルにて使用しないので除く
                if (udtUchiwakeMeisaiSearchMojiList.Count > 1)
                {
                    udtUchiwakeMeisaiSearchMojiList.RemoveAt(1);
                }

                dba.SetParam("UdtUchiwakeMeisaiSearchMoji", SqlDbType.Structured, udtUchiwakeMeisaiSearchMojiList.List2DataTable<UdtUchiwakeMeisaiSearchMoji>());
                dba.SetParam("UdtUchiwakeMeisaiSearchDate", SqlDbType.Structured, searchKey.UchiMeiSearchDateList.List2DataTable<UdtUchiwakeMeisaiSearchDate>());

                dba.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, searchKey.ShumokuKamokuSaimokuList.List2DataTable<UdtShumokuKamokuSaimokuPrm>());
                var udtMeisaiSearchRetList = dba.ExecProcedure<UdtMeisaiSearchRet>();

                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (udtMeisaiSearchRetList.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NO_DATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL);
                        }
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ABNORMAL);
                        break;
                }
                return returnResponse(udtMeisaiSearchRetList);
            }
        }
        #endregion

        #region // 内訳明細（画面Ｆ）
        /// <summary>
        /// 内訳情報リスト取得（キー指定）
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtIOUchiwakeInf> GetUchiwakeInfData(IEnumerable<UdtKeyBukenUchiwakePrm> keyInfo)
        {
            IEnumerable<UdtIOUchiwakeInf> readResult = null;
            // Uses the same ReadUchiwakeInfListByKey procedure type that getUchiwakeInfList uses
            // for the relation-data path. This version reports a status instead of returning a
            // boolean.
            using (var dba = getDataBaseAccess(typeof(ReadUchiwakeInfListByKey).Name, MethodBase.GetCurrentMethod().Name))
            {
                // The whole key collection is bound as one table-valued parameter, so all keys are
                // read in a single procedure call.
                dba.SetParam("UdtKeyBukenUchiwakePrm", SqlDbType.Structured, keyInfo.List2DataTable<UdtKeyBukenUchiwakePrm>());
                readResult = dba.ExecProcedure<UdtIOUchiwakeInf>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // Applies the zero-row NO_DATA rule, under the E015_GET_UCHIWAKE_INF_DATA
                        // status group.
                        if (readResult.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_INF_DATA.NO_DATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_INF_DATA.NORMAL);
                        }
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_INF_DATA.ABNORMAL);
                        break;
                }
                return returnResponse(readResult);
            }
        }
        /// <summary>
        /// 明細情報リスト取得（キー指定）
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtIOMeisaiInf> GetMeisaiInfData(IEnumerable<UdtKeyMeisaiInfPrm> keyInfo)
        {
            IEnumerable<UdtIOMeisaiInf> readResult = null;
            // Has the same shape as GetUchiwakeInfData, keyed by UdtKeyMeisaiInfPrm rows and
            // reporting under E015_GET_MEISAI_INF_DATA. getMeisaiInfList opens the same
            // ReadMeisaiInfListByKey type for the relation-data path.
            using (var dba = getDataBaseAccess(typeof(ReadMeisaiInfListByKey).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("UdtKeyMeisaiInfPrm", SqlDbType.Structured, keyInfo.List2DataTable<UdtKeyMeisaiInfPrm>());
                readResult = dba.ExecProcedure<UdtIOMeisaiInf>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (readResult.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.E015_GET_MEISAI_INF_DATA.NO_DATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.E015_GET_MEISAI_INF_DATA.NORMAL);
                        }
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_MEISAI_INF_DATA.ABNORMAL);
                        break;
                }
                return returnResponse(readResult);
            }
        }
        /// <summary>
        /// 明細原価データリスト取得（物件№指定）
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtGenkaHikakuListRet> GetMeisaiGenkaData(int bukenNo)
        {
            IEnumerable<UdtGenkaHikakuListRet> readResult = null;
            using (var dba = getDataBaseAccess(typeof(ReadDatMeisaiDetailGenka).Name, MethodBase.GetCurrentMethod().Name))
            {
                // The only parameter is the scalar BUKEN_NO. Statuses come from
                // E015_GET_MEISAI_GENKA_DATA, split on row count like the searches.
                dba.SetParam("BUKEN_NO", SqlDbType.Int,bukenNo);
                readResult = dba.ExecProcedure<UdtGenkaHikakuListRet>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (readResult.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.E015_GET_MEISAI_GENKA_DATA.NO_DATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.E015_GET_MEISAI_GENKA_DATA.NORMAL);
                        }
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_MEISAI_GENKA_DATA.ABNORMAL);
                        break;
                }
                return returnResponse(readResult);
            }
        }
        /// <summary>
        /// 明細仕入金額リスト取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtMeisaiTankaKingaku> GetMeisaiTankaKingaku(WsReadMeisaiTankaKingakuPrm prm)
        {
            IEnumerable<UdtMeisaiTankaKingaku> readResult = null;
            using (var dba = getDataBaseAccess(typeof(ReadMeisaiTankaKingaku).Name, MethodBase.GetCurrentMethod().Name))
            {
                // TAISHO_NENSU and BUKEN_NO are scalar ints taken from prm. The name-and-tekiyo
                // list and the shiten code list each become a table-valued parameter.
                dba.SetParam("TAISHO_NENSU", SqlDbType.Int,prm.taishoNensu);
                dba.SetParam("UdtMeishoTekiyoPrm", SqlDbType.Structured, prm.udtMeishoTekiyoPrm.List2DataTable<UdtMeishoTekiyoPrm>());
                dba.SetParam("BUKEN_NO", SqlDbType.Int, prm.bukenNo);
                dba.SetParam("UdtShitenCd", SqlDbType.Structured, prm.udtShitenCd.List2DataTable<UdtShitenCd>());
                readResult = dba.ExecProcedure<UdtMeisaiTankaKingaku>();
                // There is no NO_DATA case here. A NORMAL return gives NORMAL even when no rows
                // come back, so callers must check for an empty result themselves.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(ServiceStatusConstant.E015_GET_MEISAI_TANKA_KINGAKU.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_MEISAI_TANKA_KINGAKU.ABNORMAL);
                        break;
                }
                return returnResponse(readResult);
            }
        }
        /// <summary>
        /// 発注先評価情報取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtReadHachusakiHyokaListRet> GetHachusakiHyokaList(WsHachusakiHyokaPrm prm)
        {
            IEnumerable<UdtReadHachusakiHyokaListRet> readResult = null;
            using (var dba = getDataBaseAccess(typeof(ReadHachusakiHyokaList).Name, MethodBase.GetCurrentMethod().Name))
            {
                // HACHUSAKI_CD is bound as VarChar and TAISHO_NENSU as Int.
                dba.SetParam("HACHUSAKI_CD", SqlDbType.VarChar, prm.HachusakiCd);
                dba.SetParam("TAISHO_NENSU", SqlDbType.Int, prm.TaishoNensu);
                readResult = dba.ExecProcedure<UdtReadHachusakiHyokaListRet>();
                // As in GetMeisaiTankaKingaku, an empty result under a NORMAL return still reports
                // NORMAL.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(ServiceStatusConstant.E015_GET_HACHUSAKI_HYOKA_LIST.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_HACHUSAKI_HYOKA_LIST.ABNORMAL);
                        break;
                }
                return returnResponse(readResult);
            }
        }
        #endregion

        #region// 内訳明細検索（画面Ｇ）
        /// <summary>
        /// 一括処理の内訳明細一覧取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtUchiwakeSearchRet> GetUchiwakeIkatsuShoriList(WsMeisaiIkatsuSearchKey searchKey)
        {
            // GetMeisaiIkatsuShoriList, SetUchiwakeTankaJido and SetMeisaiTankaJido use the same
            // ReadUchiwakeMeisaiIkatsuList type with this same eight-parameter set. They differ
            // only in the row type requested, the method name passed, and whether an empty result
            // becomes NO_DATA.
            using (var dba = getDataBaseAccess(typeof(ReadUchiwakeMeisaiIkatsuList).Name, MethodBase.GetCurrentMethod().Name))
            {
                // SearchKbn is cast to int, so its numeric value is what IKATSU_KBN receives.
                dba.SetParam("IKATSU_KBN", SqlDbType.Int, (int)searchKey.SearchKbn);
                dba.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, new[] { searchKey.KeyBukenUchiwakeMeisai }.List2DataTable<UdtKeyBukenUchiwakeMeisaiPrm>());
                dba.SetParam("UdtUchiwakeMeisaiSearchTable", SqlDbType.Structured, new[] { searchKey.UchiMeiSearchTable }.List2DataTable<UdtUchiwakeMeisaiSearchTable>());
                dba.SetParam("UdtUchiwakeMeisaiSearchJoken", SqlDbType.Structured, searchKey.UchiMeiSearchJoukenList.List2DataTable<UdtUchiwakeMeisaiSearchJoken>());
                dba.SetParam("UdtUchiwakeMeisaiDataCheck", SqlDbType.Structured, new[] { searchKey.UchiMeiDataCheck }.List2DataTable<UdtUchiwakeMeisaiDataCheck>());
                dba.SetParam("UdtUchiwakeMeisaiTankaJoken", SqlDbType.Structured, new[] { searchKey.UchiMeiTankaJoken }.List2DataTable<UdtUchiwakeMeisaiTankaJoken>());
                // UchiMeiFusenJoken is bound as a list of UdtCommentColor rows, unlike the
                // neighbouring single objects that are wrapped in one-element arrays.
                dba.SetParam("UdtCommentColor", SqlDbType.Structured, (searchKey.UchiMeiFusenJoken).List2DataTable<UdtCommentColor>());
                dba.SetParam("UdtUchiwakeMeisaiHikakuJoken", SqlDbType.Structured, new[] { searchKey.UchiMeiHikakuJoken }.List2DataTable<UdtUchiwakeMeisaiHikakuJoken>());
                var udtUchiwakeSearchRetList = dba.ExecProcedure<UdtUchiwakeSearchRet>();
                // Uses the same NO_DATA, NORMAL and ABNORMAL split as the plain searches.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (udtUchiwakeSearchRetList.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NO_DATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL);
                        }
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ABNORMAL);
                        break;
                }
                return returnResponse(udtUchiwakeSearchRetList);
            }
        }
        /// <summary>
        /// 一括処理の明細明細一覧取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtMeisaiSearchRet> GetMeisaiIkatsuShoriList(WsMeisaiIkatsuSearchKey searchKey)
        {
            // Uses the same procedure type and eight parameters as GetUchiwakeIkatsuShoriList;
            // only the UdtMeisaiSearchRet row type and the method name differ.
            using (var dba = getDataBaseAccess(typeof(ReadUchiwakeMeisaiIkatsuList).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("IKATSU_KBN", SqlDbType.Int, (int)searchKey.SearchKbn);
                dba.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, new[] { searchKey.KeyBukenUchiwakeMeisai }.List2DataTable<UdtKeyBukenUchiwakeMeisaiPrm>());
                dba.SetParam("UdtUchiwakeMeisaiSearchTable", SqlDbType.Structured, new[] { searchKey.UchiMeiSearchTable }.List2DataTable<UdtUchiwakeMeisaiSearchTable>());
                dba.SetParam("UdtUchiwakeMeisaiSearchJoken", SqlDbType.Structured, searchKey.UchiMeiSearchJoukenList.List2DataTable<UdtUchiwakeMeisaiSearchJoken>());
                dba.SetParam("UdtUchiwakeMeisaiDataCheck", SqlDbType.Structured, new[] { searchKey.UchiMeiDataCheck }.List2DataTable<UdtUchiwakeMeisaiDataCheck>());
                dba.SetParam("UdtUchiwakeMeisaiTankaJoken", SqlDbType.Structured, new[] { searchKey.UchiMeiTankaJoken }.List2DataTable<UdtUchiwakeMeisaiTankaJoken>());
                dba.SetParam("UdtCommentColor", SqlDbType.Structured, (searchKey.UchiMeiFusenJoken).List2DataTable<UdtCommentColor>());
                dba.SetParam("UdtUchiwakeMeisaiHikakuJoken", SqlDbType.Structured, new[] { searchKey.UchiMeiHikakuJoken }.List2DataTable<UdtUchiwakeMeisaiHikakuJoken>());
                var udtMeisaiSearchRetList = dba.ExecProcedure<UdtMeisaiSearchRet>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (udtMeisaiSearchRetList.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NO_DATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL);
                        }
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ABNORMAL);
                        break;
                }
                return returnResponse(udtMeisaiSearchRetList);
            }
        }
        #endregion


        /// <summary>
        /// 内訳情報取得
        /// </summary>
        /// <returns></returns>
        bool readUchiwakeInfList(int? bukenNo, long? uchiwakeNo, int? kaisoKbn, WsUchiwakeData wsData)
        {
            // Task body used by GetUchiwakeData. On a NORMAL return it stores the rows in
            // wsData.UchiwakeList and returns true; otherwise it sets UchiwakeList to null and
            // returns false. It writes only that property, so it can run beside the other two
            // readers on the same wsData, and it sets no status because the caller turns the
            // boolean into one.
            IEnumerable<UdtIOUchiwakeInf> readResult = null;
            using (var dba = getDataBaseAccess(typeof(ReadUchiwakeInfList).Name, MethodBase.GetCurrentMethod().Name))
            {
                // BUKEN_NO is bound as Int, UCHIWAKE_NO as BigInt and KAISO_KBN as Int. The
                // nullable arguments go to SetParam unchanged.
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam("KAISO_KBN", SqlDbType.Int, kaisoKbn);
                readResult = dba.ExecProcedure<UdtIOUchiwakeInf>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:             // 正常終了
                        wsData.UchiwakeList = readResult;
                        return true;
                    default:                                                // それ以外
                        wsData.UchiwakeList = null;
                        return false;
                }
            }
        }
        /// <summary>
        /// 内訳明細情報リスト取得
        /// </summary>
        /// <returns></returns>
        bool readUchiwakeDetailList(int? bukenNo, long? uchiwakeNo, int? kaisoKbn, WsUchiwakeData wsData)
        {
            // Works like readUchiwakeInfList but writes only wsData.UchiwakeDetailList. On failure
            // it returns false and leaves that property as it was instead of clearing it.
            IEnumerable<UdtIOUchiwakeDetail> readResult = null;
            using (var dba = getDataBaseAccess(typeof(ReadUchiwakeDetailList).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam("KAISO_KBN", SqlDbType.Int, kaisoKbn);
                readResult = dba.ExecProcedure<UdtIOUchiwakeDetail>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:             // 正常終了
                        wsData.UchiwakeDetailList = readResult;
                        return true;
                    default:                                                // それ以外
                        return false;
                }
            }
        }
        /// <summary>
        /// 内訳摘要情報リスト取得
        /// </summary>
        /// <returns></returns>
        bool readUchiwakeTekiyoList(int? bukenNo, long? uchiwakeNo, int? kaisoKbn, WsUchiwakeData wsData)
        {
            // Writes only wsData.UchiwakeTekiyoList; a failure returns false without touching it.
            IEnumerable<UdtIOUchiwakeTekiyo> readResult = null;
            using (var dba = getDataBaseAccess(typeof(ReadUchiwakeTekiyoList).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam("KAISO_KBN", SqlDbType.Int, kaisoKbn);
                readResult = dba.ExecProcedure<UdtIOUchiwakeTekiyo>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:             // 正常終了
                        wsData.UchiwakeTekiyoList = readResult;
                        return true;
                    default:                                                // それ以外
                        return false;
                }
            }
        }
        /// <summary>
        /// 明細情報リスト取得
        /// </summary>
        /// <returns></returns>
        bool readMeisaiInfList(int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? kaisoKbn, WsMeisaiData wsData)
        {
            // Task body for GetMeisaiData that writes only wsData.MeisaiList. A failure returns
            // false and leaves MeisaiList unchanged.
            IEnumerable<UdtIOMeisaiInf> readResult = null;
            using (var dba = getDataBaseAccess(typeof(ReadMeisaiInfListByKaisoNo).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam("MEISAI_NO", SqlDbType.BigInt, meisaiNo);
                // In the meisai readers KAISO_KBN is declared BigInt, while the uchiwake readers
                // declare it Int; the int? value is passed either way.
                dba.SetParam("KAISO_KBN", SqlDbType.BigInt, kaisoKbn);
                readResult = dba.ExecProcedure<UdtIOMeisaiInf>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:             // 正常終了
                        wsData.MeisaiList = readResult;
                        return true;
                    default:                                                // それ以外
                        return false;
                }
            }
        }
        /// <summary>
        /// 明細明細リスト取得
        /// </summary>
        /// <returns></returns>
        bool readMeisaiDetailList(int? bukenNo, long? uchiwakeNo, long? meisaiNo,int? mototeiKbn, int? kaisoKbn, WsMeisaiData wsData)
        {
            // Adds TAISHO_MOTO_TEI_KBN to the key set and writes only wsData.MeisaiDetailList. A
            // failure returns false and leaves it unchanged.
            IEnumerable<UdtIOMeisaiDetail> readResult = null;
            using (var dba = getDataBaseAccess(typeof(ReadMeisaiDetailList).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam("MEISAI_NO", SqlDbType.BigInt, meisaiNo);
                dba.SetParam("TAISHO_MOTO_TEI_KBN", SqlDbType.Int, mototeiKbn);
                dba.SetParam("KAISO_KBN", SqlDbType.BigInt, kaisoKbn);
                readResult = dba.ExecProcedure<UdtIOMeisaiDetail>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:             // 正常終了
                        wsData.MeisaiDetailList = readResult;
                        return true;
                    default:                                                // それ以外
                        return false;
                }
            }
        }
        /// <summary>
        /// 明細摘要情報リスト取得
        /// </summary>
        /// <returns></returns>
        bool readMeisaiTekiyoList(int? bukenNo, long? uchiwakeNo, long? meisaiNo, int? mototeiKbn, int? kaisoKbn, WsMeisaiData wsData)
        {
            // Takes the same parameters as readMeisaiDetailList and writes only
            // wsData.MeisaiTekiyoList.
            IEnumerable<UdtIOMeisaiTekiyo> readResult = null;
            using (var dba = getDataBaseAccess(typeof(ReadMeisaiTekiyoList).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, uchiwakeNo);
                dba.SetParam("MEISAI_NO", SqlDbType.BigInt, meisaiNo);
                dba.SetParam("TAISHO_MOTO_TEI_KBN", SqlDbType.Int, mototeiKbn);
                dba.SetParam("KAISO_KBN", SqlDbType.BigInt, kaisoKbn);
                readResult = dba.ExecProcedure<UdtIOMeisaiTekiyo>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:             // 正常終了
                        wsData.MeisaiTekiyoList = readResult;
                        return true;
                    default:                                                // それ以外
                        return false;
                }
            }
        }

        #region // 当前画面遷移用データ取得

        /// <summary>
        /// 内訳情報取得
        /// </summary>
        /// <returns></returns>
        public WsUchiwakeData GetUchiwakeData(WsUchiwakeSelect serchKey)
        {
            // All three tasks share this one result object. Each reader assigns a different
            // property, so no two tasks write the same member.
            var uchiwakeData = new WsUchiwakeData();

            var readArray = new ArrayList();
            // The Task constructor creates cold tasks, so nothing runs until Start below. All
            // three tasks pass the key's BukenNo and UchiwakeNo and 0 as kaisoKbn.
            readArray.Add(new Task<bool>(() => readUchiwakeInfList(serchKey.BukenNo, serchKey.UchiwakeNo, 0, uchiwakeData)));
            readArray.Add(new Task<bool>(() => readUchiwakeDetailList(serchKey.BukenNo, serchKey.UchiwakeNo, 0, uchiwakeData)));
            readArray.Add(new Task<bool>(() => readUchiwakeTekiyoList(serchKey.BukenNo, serchKey.UchiwakeNo, 0, uchiwakeData)));

            // ArrayList.ToArray(typeof(Task<bool>)) returns an Array with that element type, which
            // is cast to Task<bool>[] for Task.WaitAll and for reading Result.
            var queryTasks = (Task<bool>[])readArray.ToArray(typeof(Task<bool>));

            // タスク実行
            foreach (var operation in queryTasks)
            {
                if (operation != null)
                {
                    // Start schedules each task on the current task scheduler, so the three reads
                    // can overlap. Each reader opens its own database access object.
                    operation.Start();
                }
            }

            // すべてのタスクの完了を待機
            Task.WaitAll(queryTasks);

            // 取得結果判定
            foreach (var operation in queryTasks)
            {
                // If a reader throws instead of returning false, Task.WaitAll rethrows the error
                // as an AggregateException and no status is set here. Results are checked in
                // creation order, and the first false gives ABNORMAL with a null response,
                // discarding what the other readers stored. Example: if only
                // readUchiwakeDetailList fails, UchiwakeList and UchiwakeTekiyoList may already be
                // filled, but the caller still receives null.
                if (operation != null && !operation.Result)
                {
                    setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ABNORMAL);
                    return returnResponse<WsUchiwakeData>(null);
                }
            }

            // 処理正常終了
            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL);
            // This line is reached only when all three readers returned true, so all three lists
            // on uchiwakeData have been assigned.
            return returnResponse(uchiwakeData);
        }
          /// <summary>
        /// 明細情報取得
        /// </summary>
        /// <returns></returns>
        public WsMeisaiData GetMeisaiData(WsMeisaiSelect serchKey)
        {
            // Uses the same three-task pattern as GetUchiwakeData to fill MeisaiList,
            // MeisaiDetailList and MeisaiTekiyoList of one WsMeisaiData.
            var meisaiData = new WsMeisaiData();

            var readArray = new ArrayList();
            readArray.Add(new Task<bool>(() => readMeisaiInfList(serchKey.BukenNo, serchKey.UchiwakeNo, serchKey.MeisaiNo, 0, meisaiData)));
            // The detail and tekiyo reads pass 1 as mototeiKbn and 0 as kaisoKbn; the head read
            // above passes only kaisoKbn 0.
            readArray.Add(new Task<bool>(() => readMeisaiDetailList(serchKey.BukenNo, serchKey.UchiwakeNo, serchKey.MeisaiNo, 1, 0, meisaiData)));
            readArray.Add(new Task<bool>(() => readMeisaiTekiyoList(serchKey.BukenNo, serchKey.UchiwakeNo, serchKey.MeisaiNo, 1, 0, meisaiData)));

            var queryTasks = (Task<bool>[])readArray.ToArray(typeof(Task<bool>));

            // タスク実行
            foreach (var operation in queryTasks)
            {
                if (operation != null)
                {
                    operation.Start();
                }
            }

            // すべてのタスクの完了を待機
            Task.WaitAll(queryTasks);

            // 取得結果判定
            foreach (var operation in queryTasks)
            {
                // The first false result ends the call with ABNORMAL and a null response. An
                // exception in any reader surfaces from Task.WaitAll instead.
                if (operation != null && !operation.Result)
                {
                    setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ABNORMAL);
                    return returnResponse<WsMeisaiData>(null);
                }
            }

            // 処理正常終了
            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL);
            // Reports under E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST, the same status group the
            // searches use.
            return returnResponse(meisaiData);
        }
        #endregion

        #region //付箋設定ダイアログ
        /// <summary>
        /// 物件付箋色取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtCommentColor> GetBukenCommentColorList(WsCommentColor commentColorInfo)
        {
            using (var dba = getDataBaseAccess(typeof(ReadBukenCommentColorList).Name, MethodBase.GetCurrentMethod().Name))
            {

                // Comment1Flg and Comment2Flg are bound as Bit to COMMENT_FLG and COMMENT_2_FLG,
                // alongside BUKEN_NO.
                dba.SetParam("BUKEN_NO", SqlDbType.Int, commentColorInfo.BukenNo);
                dba.SetParam("COMMENT_FLG", SqlDbType.Bit, commentColorInfo.Comment1Flg);
                dba.SetParam("COMMENT_2_FLG", SqlDbType.Bit, commentColorInfo.Comment2Flg);
                var bukenCommentColorList = dba.ExecProcedure<UdtCommentColor>();
                // Rows whose COMMENT_COLOR is -1 are dropped and all others are kept, including
                // null. Example: colors [3, -1, null] become [3, null]. ToArray fixes the filtered
                // set, so the count below and the response see the same rows.
                var udtBukenCommentColorList = bukenCommentColorList.Where(r => r.COMMENT_COLOR != -1 ||r.COMMENT_COLOR == null).ToArray();

                switch (dba.ReturnValue)
                {                  
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // Emptiness is judged after filtering, so a result made only of -1 rows
                        // reports NO_DATA.
                        if (udtBukenCommentColorList.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NO_DATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL);
                        }
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ABNORMAL);
                        break;
                }
                return returnResponse(udtBukenCommentColorList);
            }
        }
        #endregion

        #region // 一括訂正共通メソッド

        /// <summary>
        /// 一括処理の内訳情報取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtUchiwakeSearchRet> SetUchiwakeTankaJido(WsMeisaiIkatsuSearchKey searchKey)
        {
            // Runs ReadUchiwakeMeisaiIkatsuList with the same eight parameters and row type as
            // GetUchiwakeIkatsuShoriList. The only behavioural difference is in the status
            // handling below.
            using (var dba = getDataBaseAccess(typeof(ReadUchiwakeMeisaiIkatsuList).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("IKATSU_KBN", SqlDbType.Int, (int)searchKey.SearchKbn);
                dba.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, new[] { searchKey.KeyBukenUchiwakeMeisai }.List2DataTable<UdtKeyBukenUchiwakeMeisaiPrm>());
                dba.SetParam("UdtUchiwakeMeisaiSearchTable", SqlDbType.Structured, new[] { searchKey.UchiMeiSearchTable }.List2DataTable<UdtUchiwakeMeisaiSearchTable>());
                dba.SetParam("UdtUchiwakeMeisaiSearchJoken", SqlDbType.Structured, searchKey.UchiMeiSearchJoukenList.List2DataTable<UdtUchiwakeMeisaiSearchJoken>());
                dba.SetParam("UdtUchiwakeMeisaiDataCheck", SqlDbType.Structured, new[] { searchKey.UchiMeiDataCheck }.List2DataTable<UdtUchiwakeMeisaiDataCheck>());
                dba.SetParam("UdtUchiwakeMeisaiTankaJoken", SqlDbType.Structured, new[] { searchKey.UchiMeiTankaJoken }.List2DataTable<UdtUchiwakeMeisaiTankaJoken>());
                dba.SetParam("UdtCommentColor", SqlDbType.Structured, (searchKey.UchiMeiFusenJoken).List2DataTable<UdtCommentColor>());
                dba.SetParam("UdtUchiwakeMeisaiHikakuJoken", SqlDbType.Structured, new[] { searchKey.UchiMeiHikakuJoken }.List2DataTable<UdtUchiwakeMeisaiHikakuJoken>());
                var udtUchiwakeSearchRetList = dba.ExecProcedure<UdtUchiwakeSearchRet>();
                // A NORMAL return always gives NORMAL here, even with zero rows; there is no
                // NO_DATA branch.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ABNORMAL);
                        break;
                }
                return returnResponse(udtUchiwakeSearchRetList);
            }
        }
        /// <summary>
        /// 一括処理の明細情報取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtMeisaiSearchRet> SetMeisaiTankaJido(WsMeisaiIkatsuSearchKey searchKey)
        {
            // Matches SetUchiwakeTankaJido but requests UdtMeisaiSearchRet rows, with the same
            // two-way status mapping.
            using (var dba = getDataBaseAccess(typeof(ReadUchiwakeMeisaiIkatsuList).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("IKATSU_KBN", SqlDbType.Int, (int)searchKey.SearchKbn);
                dba.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, new[] { searchKey.KeyBukenUchiwakeMeisai }.List2DataTable<UdtKeyBukenUchiwakeMeisaiPrm>());
                dba.SetParam("UdtUchiwakeMeisaiSearchTable", SqlDbType.Structured, new[] { searchKey.UchiMeiSearchTable }.List2DataTable<UdtUchiwakeMeisaiSearchTable>());
                dba.SetParam("UdtUchiwakeMeisaiSearchJoken", SqlDbType.Structured, searchKey.UchiMeiSearchJoukenList.List2DataTable<UdtUchiwakeMeisaiSearchJoken>());
                dba.SetParam("UdtUchiwakeMeisaiDataCheck", SqlDbType.Structured, new[] { searchKey.UchiMeiDataCheck }.List2DataTable<UdtUchiwakeMeisaiDataCheck>());
                dba.SetParam("UdtUchiwakeMeisaiTankaJoken", SqlDbType.Structured, new[] { searchKey.UchiMeiTankaJoken }.List2DataTable<UdtUchiwakeMeisaiTankaJoken>());
                dba.SetParam("UdtCommentColor", SqlDbType.Structured, (searchKey.UchiMeiFusenJoken).List2DataTable<UdtCommentColor>());
                dba.SetParam("UdtUchiwakeMeisaiHikakuJoken", SqlDbType.Structured, new[] { searchKey.UchiMeiHikakuJoken }.List2DataTable<UdtUchiwakeMeisaiHikakuJoken>());
                var udUchiwakeMeisaiSearchRetList = dba.ExecProcedure<UdtMeisaiSearchRet>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ABNORMAL);
                        break;
                }
                return returnResponse(udUchiwakeMeisaiSearchRetList);
            }
        }
        /// <summary>
        /// 一括処理の明細情報取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtMeisaiSearchRet> SetMeisaiTankaJido_Dalrivo(WsMeisaiIkatsuSearchKey searchKey)
        {
            // This has the same parameter set as SetMeisaiTankaJido, but it calls the _Dalrivo
            // procedure and reports under the _DALRIVO status group.
            using (var dba = getDataBaseAccess(typeof(ReadUchiwakeMeisaiIkatsuList_Dalrivo).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("IKATSU_KBN", SqlDbType.Int, (int)searchKey.SearchKbn);
                dba.SetParam("UdtKeyBukenUchiwakeMeisaiPrm", SqlDbType.Structured, new[] { searchKey.KeyBukenUchiwakeMeisai }.List2DataTable<UdtKeyBukenUchiwakeMeisaiPrm>());
                dba.SetParam("UdtUchiwakeMeisaiSearchTable", SqlDbType.Structured, new[] { searchKey.UchiMeiSearchTable }.List2DataTable<UdtUchiwakeMeisaiSearchTable>());
                dba.SetParam("UdtUchiwakeMeisaiSearchJoken", SqlDbType.Structured, searchKey.UchiMeiSearchJoukenList.List2DataTable<UdtUchiwakeMeisaiSearchJoken>());
                dba.SetParam("UdtUchiwakeMeisaiDataCheck", SqlDbType.Structured, new[] { searchKey.UchiMeiDataCheck }.List2DataTable<UdtUchiwakeMeisaiDataCheck>());
                dba.SetParam("UdtUchiwakeMeisaiTankaJoken", SqlDbType.Structured, new[] { searchKey.UchiMeiTankaJoken }.List2DataTable<UdtUchiwakeMeisaiTankaJoken>());
                dba.SetParam("UdtCommentColor", SqlDbType.Structured, (searchKey.UchiMeiFusenJoken).List2DataTable<UdtCommentColor>());
                dba.SetParam("UdtUchiwakeMeisaiHikakuJoken", SqlDbType.Structured, new[] { searchKey.UchiMeiHikakuJoken }.List2DataTable<UdtUchiwakeMeisaiHikakuJoken>());
                var udUchiwakeMeisaiSearchRetList = dba.ExecProcedure<UdtMeisaiSearchRet>();
                // As in SetMeisaiTankaJido, an empty result under a NORMAL return still reports
                // NORMAL.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST_DALRIVO.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST_DALRIVO.ABNORMAL);
                        break;
                }
                return returnResponse(udUchiwakeMeisaiSearchRetList);
            }
        }
        #endregion 

        #region // 配他情報取得共通メソッド
        /// <summary>
        /// 配他用かをリストで取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtUchiwakeHaitaRet> GetHaitaInfo(IEnumerable<UdtKeyBukenUchiwakePrm> info)
        {
            // Opens the WriteHenshuHaitaLock procedure type with the whole key list bound as one
            // table. Status comes from the E010_GET_HAITA_INFO group, with no NO_DATA case.
            using (var dba = getDataBaseAccess(typeof(WriteHenshuHaitaLock).Name, MethodBase.GetCurrentMethod().Name))
            {

                dba.SetParam("UdtKeyBukenUchiwakePrm", SqlDbType.Structured, info.List2DataTable<UdtKeyBukenUchiwakePrm>());
                // PANEL_COUNT is fixed at 1 for every call made through this method.
                dba.SetParam("PANEL_COUNT", SqlDbType.Int, 1);
                var udtUchiwakeHaitaRetList = dba.ExecProcedure<UdtUchiwakeHaitaRet>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(ServiceStatusConstant.E010_GET_HAITA_INFO.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E010_GET_HAITA_INFO.ABNORMAL);
                        break;
                }
                return returnResponse(udtUchiwakeHaitaRetList);
            }
        }
        #endregion

        #region // 関係書類画面

        #region // 内訳取得
        /// <summary>
        /// Builds one VmUchiwakeSearchRet per uchiwake row returned for the keys, holding that row,
        /// its detail rows with the name path, and its tekiyo rows. Control runs in a fixed order:
        /// the head read runs synchronously, two parallel tasks then add to those objects, and the
        /// results are checked last. The value returned is the instance property itself, so it
        /// holds whatever the helpers wrote.
        /// </summary>
        public IEnumerable<VmUchiwakeSearchRet> GetUchiwakeRelationData(IEnumerable<UdtKeyBukenUchiwakePrm> keyInfo)
        {
            // Reset at the start of each call; getUchiwakeInfList then replaces it with the head
            // rows or with null.
            uchiwakeSearchRet = new List<VmUchiwakeSearchRet>();

            var readArray = new ArrayList();
            // This read runs synchronously, before any task is created, because both tasks loop
            // over the uchiwakeSearchRet it fills. If it returns false, the call ends here with
            // ABNORMAL. On failure it sets uchiwakeSearchRet to null.
            if (!getUchiwakeInfList(keyInfo))
            {
                setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ABNORMAL);
                return returnResponse<IEnumerable<VmUchiwakeSearchRet>>(null);
            }
            // The two tasks write different properties of the same objects (UchiwakeDetail and
            // UchiwakeNmPath versus UchiwakeTekiyo) and only iterate the shared array, so they can
            // run together.
            readArray.Add(new Task<bool>(() => getUchiwakeDetailList(keyInfo)));
            readArray.Add(new Task<bool>(() => getUchiwakeTekiyoList(keyInfo)));
            
            var queryTasks = (Task<bool>[])readArray.ToArray(typeof(Task<bool>));

            // タスク実行
            foreach (var operation in queryTasks)
            {
                if (operation != null)
                {
                    operation.Start();
                }
            }

            // すべてのタスクの完了を待機
            Task.WaitAll(queryTasks);

            // 取得結果判定
            foreach (var operation in queryTasks)
            {
                // If either task returns false, the response is null and the partly filled objects
                // are dropped. An exception inside a task, such as one from First() in
                // getUchiwakeDetailList, comes out of Task.WaitAll as an AggregateException.
                if (operation != null && !operation.Result)
                {
                    setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ABNORMAL);
                    return returnResponse<IEnumerable<VmUchiwakeSearchRet>>(null);
                }
            }

            // 処理正常終了
            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL);
            return returnResponse<IEnumerable<VmUchiwakeSearchRet>>(uchiwakeSearchRet);
        }
        /// <summary>
        /// 内訳情報リスト取得（キー指定）
        /// </summary>
        /// <returns></returns>
        bool getUchiwakeInfList(IEnumerable<UdtKeyBukenUchiwakePrm> keyInfo)
        {
            IEnumerable<UdtIOUchiwakeInf> readResult = null;
            // Uses the same ReadUchiwakeInfListByKey type as GetUchiwakeInfData but sets no
            // status. It returns a boolean to GetUchiwakeRelationData and leaves its rows in
            // uchiwakeSearchRet.
            using (var dba = getDataBaseAccess(typeof(ReadUchiwakeInfListByKey).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("UdtKeyBukenUchiwakePrm", SqlDbType.Structured, keyInfo.List2DataTable<UdtKeyBukenUchiwakePrm>());
                readResult = dba.ExecProcedure<UdtIOUchiwakeInf>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:             // 正常終了
                        // Each head row is wrapped in its own VmUchiwakeSearchRet, and ToArray
                        // fixes the set so the later tasks update the same instances that the
                        // response returns. Example: rows with UCHIWAKE_NO 10 and 11 give a
                        // two-element array.
                        uchiwakeSearchRet = readResult.Select(item => new VmUchiwakeSearchRet() { UchiwakeInf = item }).ToArray();
                        break;
                    default:                                                // それ以外
                        uchiwakeSearchRet = null;
                        return false;
                }
            }
            // Reached only after a NORMAL return, because the default branch returns false inside
            // the using block.
            return true;
        }
        /// <summary>
        /// 内訳明細情報リスト取得（キー指定）
        /// </summary>
        /// <returns></returns>
        bool getUchiwakeDetailList(IEnumerable<UdtKeyBukenUchiwakePrm> keyInfo)
        {
            IEnumerable<UdtIOUchiwakeDetailWithPath> readResult = null;
            // Reads the detail rows for all keys in one call, then hands each VmUchiwakeSearchRet
            // the rows whose UCHIWAKE_NO equals its own.
            using (var dba = getDataBaseAccess(typeof(ReadUchiwakeDetailListByKey).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("UdtKeyBukenUchiwakePrm", SqlDbType.Structured, keyInfo.List2DataTable<UdtKeyBukenUchiwakePrm>());
                readResult = dba.ExecProcedure<UdtIOUchiwakeDetailWithPath>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:             // 正常終了
                        foreach (var vmData in uchiwakeSearchRet)
                        {
                            // Example: head entries 10 and 11 with detail rows for 10, 10 and 11
                            // give entry 10 two rows and entry 11 one row. Each head entry is
                            // scanned against the full result, so the work grows with head count
                            // times detail count.
                            var uchiwakeDetail = readResult.Where(item => item.UCHIWAKE_NO == vmData.UchiwakeInf.UCHIWAKE_NO).ToArray();
                            // Each UdtIOUchiwakeDetailWithPath row becomes a plain
                            // UdtIOUchiwakeDetail through that type's constructor; the path is
                            // stored separately on the next line.
                            vmData.UchiwakeDetail = uchiwakeDetail.Select(withPath => new UdtIOUchiwakeDetail(withPath)).ToList();
                            // The name path is taken from the first matching row only. First()
                            // needs at least one detail row per head entry; with none it throws
                            // InvalidOperationException, which ends the task with an exception
                            // rather than a false result.
                            vmData.UchiwakeNmPath = uchiwakeDetail.First().UCHIWAKE_NM_PATH;
                        }
                        break;
                    default:                                                // それ以外
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 内訳摘要情報リスト取得
        /// </summary>
        /// <returns></returns>
        bool getUchiwakeTekiyoList(IEnumerable<UdtKeyBukenUchiwakePrm> keyInfo)
        {
            IEnumerable<UdtIOUchiwakeTekiyo> readResult = null;
            // Runs in parallel with getUchiwakeDetailList and writes only UchiwakeTekiyo on each
            // entry.
            using (var dba = getDataBaseAccess(typeof(ReadUchiwakeTekiyoListByKey).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("UdtKeyBukenUchiwakePrm", SqlDbType.Structured, keyInfo.List2DataTable<UdtKeyBukenUchiwakePrm>());
                readResult = dba.ExecProcedure<UdtIOUchiwakeTekiyo>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:             // 正常終了
                        foreach (var vmData in uchiwakeSearchRet)
                        {
                            // Matches on UCHIWAKE_NO like the detail rows, but an entry with no
                            // tekiyo rows simply gets an empty list; nothing here requires a
                            // match.
                            var uchiwakeTekiyo = readResult.Where(item => item.UCHIWAKE_NO == vmData.UchiwakeInf.UCHIWAKE_NO).ToArray();
                            vmData.UchiwakeTekiyo = uchiwakeTekiyo.ToList();
                        }
                        break;
                    default:                                                // それ以外
                        return false;
                }
            }
            return true;
        }
        #endregion

        #region // 明細取得
        /// <summary>
        /// Follows the same three-step order as GetUchiwakeRelationData. The meisai head rows go
        /// into meisaiSearchRet, and detail and tekiyo rows are attached by MEISAI_NO.
        /// </summary>
        public IEnumerable<VmMeisaiSearchRet> GetMeisaiRelationData(IEnumerable<UdtKeyMeisaiInfPrm> keyInfo)
        {
            meisaiSearchRet = new List<VmMeisaiSearchRet>();

            var readArray = new ArrayList();
            // This read runs synchronously, before the tasks start, because both tasks loop over
            // the meisaiSearchRet it fills. If it returns false, the call ends here with ABNORMAL.
            // On failure it sets meisaiSearchRet to null.
            if (!getMeisaiInfList(keyInfo))
            {
                setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ABNORMAL);
                return returnResponse<IEnumerable<VmMeisaiSearchRet>>(null);
            }
            // The two tasks write MeisaiDetail and MeisaiNmPath versus MeisaiTekiyo, which are
            // different properties of the same entries.
            readArray.Add(new Task<bool>(() => getMeisaiDetailList(keyInfo)));
            readArray.Add(new Task<bool>(() => getMeisaiTekiyoList(keyInfo)));
            
            var queryTasks = (Task<bool>[])readArray.ToArray(typeof(Task<bool>));

            // タスク実行
            foreach (var operation in queryTasks)
            {
                if (operation != null)
                {
                    operation.Start();
                }
            }

            // すべてのタスクの完了を待機
            Task.WaitAll(queryTasks);

            // 取得結果判定
            foreach (var operation in queryTasks)
            {
                // Any false result gives ABNORMAL and a null response. A throw from First() in
                // getMeisaiDetailList surfaces from Task.WaitAll instead.
                if (operation != null && !operation.Result)
                {
                    setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ABNORMAL);
                    return returnResponse<IEnumerable<VmMeisaiSearchRet>>(null);
                }
            }

            // 処理正常終了
            setStatus(ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL);
            return returnResponse<IEnumerable<VmMeisaiSearchRet>>(meisaiSearchRet);
        }
        /// <summary>
        /// 明細情報リスト取得（キー指定）
        /// </summary>
        /// <returns></returns>
        bool getMeisaiInfList(IEnumerable<UdtKeyMeisaiInfPrm> keyInfo)
        {
            IEnumerable<UdtIOMeisaiInf> readResult = null;
            // Uses the same ReadMeisaiInfListByKey type as GetMeisaiInfData. Here each row is
            // wrapped in its own VmMeisaiSearchRet inside meisaiSearchRet, and only a boolean goes
            // back.
            using (var dba = getDataBaseAccess(typeof(ReadMeisaiInfListByKey).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("UdtKeyMeisaiInfPrm", SqlDbType.Structured, keyInfo.List2DataTable<UdtKeyMeisaiInfPrm>());
                readResult = dba.ExecProcedure<UdtIOMeisaiInf>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:             // 正常終了
                        // ToArray keeps a fixed set of entries, so both tasks and the final
                        // response see the same objects.
                        meisaiSearchRet = readResult.Select(item => new VmMeisaiSearchRet() { MeisaiInf = item }).ToArray();
                        break;
                    default:                                                // それ以外
                        meisaiSearchRet = null;
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 明細明細情報リスト取得（キー指定）
        /// </summary>
        /// <returns></returns>
        bool getMeisaiDetailList(IEnumerable<UdtKeyMeisaiInfPrm> keyInfo)
        {
            IEnumerable<UdtIOMeisaiDetailWithPath> readResult = null;
            using (var dba = getDataBaseAccess(typeof(ReadMeisaiDetailListByKey).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("UdtKeyMeisaiInfPrm", SqlDbType.Structured, keyInfo.List2DataTable<UdtKeyMeisaiInfPrm>());
                readResult = dba.ExecProcedure<UdtIOMeisaiDetailWithPath>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:             // 正常終了
                        foreach (var vmData in meisaiSearchRet)
                        {
                            // Rows are matched on MEISAI_NO alone; UCHIWAKE_NO is not compared.
                            // Example: entries 5 and 6 with detail rows 5, 6 and 6 give entry 5
                            // one row and entry 6 two rows.
                            var meisaiDetail = readResult.Where(item => item.MEISAI_NO == vmData.MeisaiInf.MEISAI_NO).ToArray();
                            vmData.MeisaiDetail = meisaiDetail.Select(withPath => new UdtIOMeisaiDetail(withPath)).ToList();
                            // The path joins the first matching row's UCHIWAKE_NM_PATH and
                            // MEISAI_NM_PATH by plain concatenation, so "X" and "Y" give "XY". As
                            // in the uchiwake version, an entry with no detail rows makes First()
                            // throw.
                            vmData.MeisaiNmPath = meisaiDetail.First().UCHIWAKE_NM_PATH + meisaiDetail.First().MEISAI_NM_PATH;
                        }
                        break;
                    default:                                                // それ以外
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 明細摘要情報リスト取得
        /// </summary>
        /// <returns></returns>
        bool getMeisaiTekiyoList(IEnumerable<UdtKeyMeisaiInfPrm> keyInfo)
        {
            IEnumerable<UdtIOMeisaiTekiyo> readResult = null;
            using (var dba = getDataBaseAccess(typeof(ReadMeisaiTekiyoListByKey).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("UdtKeyMeisaiInfPrm", SqlDbType.Structured, keyInfo.List2DataTable<UdtKeyMeisaiInfPrm>());
                readResult = dba.ExecProcedure<UdtIOMeisaiTekiyo>();
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:             // 正常終了
                        foreach (var vmData in meisaiSearchRet)
                        {
                            // Matches on MEISAI_NO; an entry without tekiyo rows gets an empty
                            // list.
                            var meisaiTekiyo = readResult.Where(item => item.MEISAI_NO == vmData.MeisaiInf.MEISAI_NO).ToArray();
                            vmData.MeisaiTekiyo = meisaiTekiyo.ToList();
                        }
                        break;
                    default:                                                // それ以外
                        return false;
                }
            }
            return true;
        }
        #endregion

        #endregion

        #region // 常用(画面Ｉ．明細)
        /// <summary>
        /// 常用検索情報取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtReadMyJokenListRet> GetMyJokenList(string searchLoginId)
        {
            using (var dba = getDataBaseAccess(typeof(ReadMyJokenList).Name, MethodBase.GetCurrentMethod().Name))
            {

                // The login id is bound as VarChar. Status comes from E015_GET_MY_JOKEN_LIST with
                // no NO_DATA case, so an empty list reports NORMAL.
                dba.SetParam("SEARCH_LOGIN_ID", SqlDbType.VarChar, searchLoginId);
                var udtReadMyJokenListRet = dba.ExecProcedure<UdtReadMyJokenListRet>();

                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(ServiceStatusConstant.E015_GET_MY_JOKEN_LIST.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_MY_JOKEN_LIST.ABNORMAL);
                        break;
                }
                return returnResponse(udtReadMyJokenListRet);
            }
        }
        /// <summary>
        /// 常用検索情報書込み
        /// </summary>
        /// <returns></returns>
        public void WriteMyJoken(UdtMyJoken myJoken)
        {

            using (var dba = getDataBaseAccess(typeof(WriteMstMyJoken).Name, MethodBase.GetCurrentMethod().Name))
            {
                // The single UdtMyJoken is sent as a one-row table, and List2DataTable's type
                // argument is inferred from the array. ExecProcedure is called without a row type,
                // so no rows are requested, and the method ends with a parameterless
                // returnResponse.
                dba.SetParam("UdtMyJoken", SqlDbType.Structured, new[] { myJoken }.List2DataTable());
                dba.ExecProcedure();

                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(ServiceStatusConstant.E015_WRITE_MY_JOKEN.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_WRITE_MY_JOKEN.ABNORMAL);
                        break;
                }
                returnResponse();
            }
        }
        /// <summary>
        /// 常用削除情報書込み
        /// </summary>
        /// <returns></returns>
        public void DeleteMyJoken(long myJokenNo)
        {

            using (var dba = getDataBaseAccess(typeof(DeleteMstMyJoken).Name, MethodBase.GetCurrentMethod().Name))
            {
                // Runs DeleteMstMyJoken with MY_JOKEN_NO as its only parameter; only a status is
                // reported back.
                dba.SetParam("MY_JOKEN_NO", SqlDbType.BigInt, myJokenNo);
                dba.ExecProcedure();

                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(ServiceStatusConstant.E015_DELETE_MY_JOKEN.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_DELETE_MY_JOKEN.ABNORMAL);
                        break;
                }
                returnResponse();
            }
        }
        /// <summary>
        /// 検索条件(常用)情報リスト取得(キー指定)
        /// </summary>
        /// <returns></returns>
        public UdtMyJoken GetMyJoken(long myJokenNo)
        {

            using (var dba = getDataBaseAccess(typeof(ReadMstMyJoken).Name, MethodBase.GetCurrentMethod().Name))
            {
                dba.SetParam("MY_JOKEN_NO", SqlDbType.BigInt, myJokenNo);
                var udtMyJokenList = dba.ExecProcedure<UdtMyJoken>();

                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // A NORMAL return has three outcomes. Exactly one row gives NORMAL and
                        // falls through to return that row; zero rows give NO_DATA and a null
                        // response. Two or more rows set C030_READ_MST_HACHUSAKI.RETURN and return
                        // null, so two rows for one MY_JOKEN_NO yield null rather than the first
                        // row.
                        if (udtMyJokenList.Count() == 1) setStatus(ServiceStatusConstant.E015_GET_MY_JOKEN.NORMAL);
                        else if (udtMyJokenList.Count() == 0) {
                            setStatus(ServiceStatusConstant.E015_GET_MY_JOKEN.NO_DATA);
                            return returnResponse<UdtMyJoken>(null);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.C030_READ_MST_HACHUSAKI.RETURN);
                            return returnResponse<UdtMyJoken>(null);
                        }
                        break;
                    default:
                        // A non-NORMAL return sets the same C030_READ_MST_HACHUSAKI.RETURN status
                        // and gives a null response.
                        setStatus(ServiceStatusConstant.C030_READ_MST_HACHUSAKI.RETURN);
                        return returnResponse<UdtMyJoken>(null);                        
                }
                // Reached only from the one-row case, so First() always has a row here.
                return returnResponse(udtMyJokenList.First());
            }
        }

        #endregion

        #region // 汎用検索情報リスト取得
        /// <summary>
        /// 汎用検索情報リスト取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtReadMeisaiHanyoKensakuListRet> GetHanyoKensakuList(VmHanyoKensaku  kensakuJoken)
        {
            using (var dba = getDataBaseAccess(typeof(ReadMeisaiHanyoKensakuList).Name, MethodBase.GetCurrentMethod().Name))
            {
                // The MeisaiInf and MyJoken objects from kensakuJoken each go in as a one-row
                // table, and together they form the whole condition set sent to the procedure.
                dba.SetParam("UdtIOMeisaiInf", SqlDbType.Structured, new[] { kensakuJoken.MeisaiInf }.List2DataTable<UdtIOMeisaiInf>());
                dba.SetParam("UdtMyJoken", SqlDbType.Structured, new[] { kensakuJoken.MyJoken }.List2DataTable<UdtMyJoken>());
                var udtReadMeisaiHanyoKensakuListRet = dba.ExecProcedure<UdtReadMeisaiHanyoKensakuListRet>();

                // Status comes from E015_GET_HANYO_KENSAKU_LIST with no NO_DATA case, so an empty
                // result under a NORMAL return reports NORMAL.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(ServiceStatusConstant.E015_GET_HANYO_KENSAKU_LIST.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E015_GET_HANYO_KENSAKU_LIST.ABNORMAL);
                        break;
                }
                return returnResponse(udtReadMeisaiHanyoKensakuListRet);
            }
        }
        #endregion

    }
}
