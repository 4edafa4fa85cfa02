/*
 * A service class that reads and writes kagami and yokosho data, plus ukeoisha, kingaku, buken
 * setei and print setei records, through stored procedures. Each method gets a database access
 * object from getDataBaseAccess by passing a procedure type's name and the calling method's name,
 * sets any parameters, runs ExecProcedure and then checks ReturnValue. It records the outcome with
 * setStatus and then hands the result to returnResponse, so the status is always set before the
 * response is produced. Where a method accepts UdtIOProjectBukenInf, a null argument reads or
 * writes master records, while a non-null argument keys each call on its BUKEN_NO. Write methods
 * wrap single objects in one-element arrays so they can be sent as table-valued parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Data;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Collections;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Inherits getDataBaseAccess, setStatus and returnResponse from KServiceBase and implements
    /// the IC031_KagamiYokosho contract; no fields of its own are kept between calls.
    /// </summary>
    public class C031_KagamiYokosho : KServiceBase, IC031_KagamiYokosho
    {

        /// <summary>
        /// 鏡・横書 画面表示データ取得
        /// </summary>
        public WsKagamiYokosho GetKagamiYokosho(UdtIOProjectBukenInf ioProjectBukenInf)
        {
            // Filled step by step below; it is returned only if every read succeeds, otherwise the
            // caller gets returnResponse(null).
            WsKagamiYokosho wsKagamiYokosho = new WsKagamiYokosho();

            // A null argument takes the master path, which runs three parameterless list
            // procedures. On that path mstJoken and mstJokenDetail are never assigned here. A
            // non-null argument reads per-BUKEN_NO records and adds joken and joken detail.
            if (ioProjectBukenInf == null)
            {
                //＜鏡面図　台帳マスタ情報読込＞
                using (var dbKagamiAccess = getDataBaseAccess(typeof(ReadMstMainteKagamiList).Name, "GetKagamiYokosho"))
                {
                    IEnumerable<UdtMstKagami> udtEntityKagami = dbKagamiAccess.ExecProcedure<UdtMstKagami>();
                    // Any NG from a procedure aborts the whole call with a null payload,
                    // discarding sections already copied into wsKagamiYokosho.
                    if (dbKagamiAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NG)
                    {
                        setStatus(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.SQL_ERROR);
                        return returnResponse<WsKagamiYokosho>(null);
                    }
                    // Exactly one kagami row is required. Zero rows or two or more rows report the
                    // same SQL_ERROR status as a procedure failure, so the caller cannot tell the
                    // cases apart.
                    if (udtEntityKagami.Count() == 1)
                    {
                        //鏡面データをレスポンスにセット
                        wsKagamiYokosho.mstKagami = udtEntityKagami.First();
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.SQL_ERROR);
                        return returnResponse<WsKagamiYokosho>(null);
                    }
                }

                //＜横書図　台帳マスタ情報読込＞
                using (var dbYokoAccess = getDataBaseAccess(typeof(ReadMstMainteYokoshoList).Name, "GetKagamiYokosho"))
                {
                    // Unlike kagami, the yoko header list is accepted at any length, including
                    // empty, as long as the procedure does not return NG.
                    IEnumerable<UdtMstYoko> udtYoko = dbYokoAccess.ExecProcedure<UdtMstYoko>();
                    if (dbYokoAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NG)
                    {
                        setStatus(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.SQL_ERROR);
                        return returnResponse<WsKagamiYokosho>(null);
                    }
                    else
                    {
                        wsKagamiYokosho.mstYoko = udtYoko;
                    }
                }

                //＜横書図　台帳マスタ情報読込＞
                using (var dbYokoDetailAccess = getDataBaseAccess(typeof(ReadMstMainteYokoshoDetailList).Name, "GetKagamiYokosho"))
                {
                    // The detail rows are likewise taken as a whole list with no count check.
                    IEnumerable<UdtMstYokoDetail> udtYokoDetail = dbYokoDetailAccess.ExecProcedure<UdtMstYokoDetail>();
                    if (dbYokoDetailAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NG)
                    {
                        setStatus(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.SQL_ERROR);
                        return returnResponse<WsKagamiYokosho>(null);
                    }
                    else
                    {
                        wsKagamiYokosho.mstYokoDetail = udtYokoDetail;
                    }
                }

            }
            else
            {
                //＜鏡面図単票マスタ情報読込＞
                using (var dbKagamiAccess = getDataBaseAccess(typeof(ReadKagami).Name, "GetKagamiYokosho"))
                {
                    // The BUKEN_NO parameter is an SqlDbType.Int; the same value keys every read
                    // on this path.
                    dbKagamiAccess.SetParam("BUKEN_NO", SqlDbType.Int, ioProjectBukenInf.BUKEN_NO);

                    IEnumerable<UdtMstKagami> udtEntityKagami = dbKagamiAccess.ExecProcedure<UdtMstKagami>();
                    if (dbKagamiAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NG)
                    {
                        setStatus(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.SQL_ERROR);
                        return returnResponse<WsKagamiYokosho>(null);
                    }
                    // The same exactly-one rule as on the master path applies to the per-BUKEN_NO
                    // kagami record.
                    if (udtEntityKagami.Count() == 1)
                    {
                        //鏡面データをレスポンスにセット
                        wsKagamiYokosho.mstKagami = udtEntityKagami.First();
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.SQL_ERROR);
                        return returnResponse<WsKagamiYokosho>(null);
                    }
                }

                //＜横書図単票マスタ情報読込＞
                using (var dbYokoAccess = getDataBaseAccess(typeof(ReadYokosho).Name, "GetKagamiYokosho"))
                {
                    dbYokoAccess.SetParam("BUKEN_NO", SqlDbType.Int, ioProjectBukenInf.BUKEN_NO);

                    // The result is assigned before ReturnValue is checked. On NG the method
                    // returns null, so the partly filled object is never sent.
                    wsKagamiYokosho.mstYoko = dbYokoAccess.ExecProcedure<UdtMstYoko>();
                    if (dbYokoAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NG)
                    {
                        setStatus(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.SQL_ERROR);
                        return returnResponse<WsKagamiYokosho>(null);
                    }
                }

                //＜横書図単票マスタ情報読込＞
                using (var dbYokoDetailAccess = getDataBaseAccess(typeof(ReadYokoshoDetail).Name, "GetKagamiYokosho"))
                {
                    dbYokoDetailAccess.SetParam("BUKEN_NO", SqlDbType.Int, ioProjectBukenInf.BUKEN_NO);

                    // Assigned before the check, for the same reason as the yoko header above.
                    wsKagamiYokosho.mstYokoDetail = dbYokoDetailAccess.ExecProcedure<UdtMstYokoDetail>();
                    if (dbYokoDetailAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NG)
                    {
                        setStatus(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.SQL_ERROR);
                        return returnResponse<WsKagamiYokosho>(null);
                    }
                }

                //＜条件、条件明細読込＞
                using (var dbJokenAccess = getDataBaseAccess(typeof(ReadDatJoken).Name, "GetKagamiYokosho"))
                {
                    dbJokenAccess.SetParam("BUKEN_NO", SqlDbType.Int, ioProjectBukenInf.BUKEN_NO);
                    IEnumerable<UdtDatJoken> udtEntityJoken = dbJokenAccess.ExecProcedure<UdtDatJoken>();
                    if (dbJokenAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NG)
                    {
                        setStatus(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.SQL_ERROR);
                        return returnResponse<WsKagamiYokosho>(null);
                    }
                    // Joken is optional. One row is used; zero or several rows leave mstJoken null
                    // without any error, in contrast to the kagami check.
                    if (udtEntityJoken.Count() == 1)
                    {
                        wsKagamiYokosho.mstJoken = udtEntityJoken.First();
                    }
                    else
                    {
                        wsKagamiYokosho.mstJoken = null;
                    }

                }

                // The joken detail rows for the same BUKEN_NO are taken as a list of any length.
                using (var dbJokenDetailAccess = getDataBaseAccess(typeof(ReadDatJokenDetail).Name, "GetKagamiYokosho"))
                {
                    dbJokenDetailAccess.SetParam("BUKEN_NO", SqlDbType.Int, ioProjectBukenInf.BUKEN_NO);
                    wsKagamiYokosho.mstJokenDetail = dbJokenDetailAccess.ExecProcedure<UdtDatJokenDetail>();
                    if (dbJokenDetailAccess.ReturnValue == SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE.NG)
                    {
                        setStatus(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.SQL_ERROR);
                        return returnResponse<WsKagamiYokosho>(null);
                    }
                }
            }

            // NORMAL is reached only after every read on the chosen path has passed its checks.
            setStatus(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.NORMAL);
            return returnResponse<WsKagamiYokosho>(wsKagamiYokosho);

        }

        /// <summary>
        /// 受領者マスタ情報検索
        /// </summary>
        public IEnumerable<UdtMstUkeoisha> GetUkeoishaList()
        {
            // Stays null only if ExecProcedure does not assign it.
            IEnumerable<UdtMstUkeoisha> udtMstUkeoishaList = null;
            using (var dbMstUkeoishaAccess = getDataBaseAccess(typeof(ReadMstMainteUkeoishaList).Name, "GetUkeoishaList"))
            {
                udtMstUkeoishaList = dbMstUkeoishaAccess.ExecProcedure<UdtMstUkeoisha>();

                // Only NG and OK are matched. Any other ReturnValue leaves the status unset by
                // this method. In every case the list is still passed to returnResponse, including
                // on NG.
                switch (dbMstUkeoishaAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NG:
                        setStatus(ServiceStatusConstant.C031_GET_UKEOISHA_LIST.SQL_ERROR);
                        break;
                    case SqlServerConstant.RETURN_VALUE.OK:
                        setStatus(ServiceStatusConstant.C031_GET_UKEOISHA_LIST.NORMAL);
                        break;
                }
            }

            return returnResponse<IEnumerable<UdtMstUkeoisha>>(udtMstUkeoishaList);
        }

        /// <summary>
        /// 見積り金額の計算
        /// </summary>
        public IEnumerable<UdtKagamiKingakuRet> GetKingakuKeisan(UdtIOProjectBukenInf ioProjectBukenInf)
        {
            IEnumerable<UdtKagamiKingakuRet> kagamiKingakuRet = null;
            using (var kingakuKeisan = getDataBaseAccess(typeof(ReadKingakuKeisan).Name, "GetKingakuKeisan"))
            {
                // BUKEN_NO is read without a null check, so this method needs a non-null argument,
                // unlike GetKagamiYokosho.
                kingakuKeisan.SetParam("BUKEN_NO", SqlDbType.Int, ioProjectBukenInf.BUKEN_NO);
                kagamiKingakuRet = kingakuKeisan.ExecProcedure<UdtKagamiKingakuRet>();
                // Follows the same pattern as GetUkeoishaList: the status depends on ReturnValue,
                // and the rows are returned whatever the outcome.
                switch (kingakuKeisan.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NG:
                        setStatus(ServiceStatusConstant.C031_GET_KINGAKU_KEISAN.SQL_ERROR);
                        break;
                    case SqlServerConstant.RETURN_VALUE.OK:
                        setStatus(ServiceStatusConstant.C031_GET_KINGAKU_KEISAN.NORMAL);
                        break;
                }
            }

            return returnResponse<IEnumerable<UdtKagamiKingakuRet>>(kagamiKingakuRet);
        }

        /// <summary>
        /// 物件設定情報取得
        /// </summary>
        public UdtIOBukenSetei GetBukenSetei(UdtIOProjectBukenInf ioProjectBukenInf)
        {
            IEnumerable<UdtIOBukenSetei> iBukenSetei = null;
            using (var bukenSetei = getDataBaseAccess(typeof(ReadBukenSeteiList).Name, "GetBukenSetei"))
            {
                bukenSetei.SetParam("BUKEN_NO", SqlDbType.Int, ioProjectBukenInf.BUKEN_NO);
                iBukenSetei = bukenSetei.ExecProcedure<UdtIOBukenSetei>();
                // Success needs both an OK return and exactly one row. For example, two rows for
                // one BUKEN_NO give SQL_ERROR and null, just as an NG return does.
                if (bukenSetei.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    if (iBukenSetei.Count() == 1)
                    {
                        setStatus(ServiceStatusConstant.C031_GET_BUKEN_SETEI.NORMAL);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.C031_GET_BUKEN_SETEI.SQL_ERROR);
                        return returnResponse<UdtIOBukenSetei>(null);
                    }
                }
                else
                {
                    setStatus(ServiceStatusConstant.C031_GET_BUKEN_SETEI.SQL_ERROR);
                    return returnResponse<UdtIOBukenSetei>(null);
                }
            }

            // Reached only after the single-row check has passed, so First() has exactly one
            // element to take.
            return returnResponse<UdtIOBukenSetei>(iBukenSetei.First());
        }

        /// <summary>
        /// 鏡面図書込み
        /// </summary>
        public void WriteKagamiYokosho(WsKagamiYokosho kagamiYokosho)
        {
            //単票か一括判定
            if (kagamiYokosho.ioProjectBukenInf == null)
            {
                //一括の場合
                using (var kagamiYokoshoCreate = getDataBaseAccess(typeof(WriteMstMainteKagamiIkatsu).Name, "WriteKagamiYokosho"))
                {
                    //鏡面図台帳
                    IEnumerable<UdtMstKagami> udtMstKagami = new[] { kagamiYokosho.mstKagami };
                    // SqlDbType.Structured sends the DataTable built by List2DataTable as a
                    // table-valued parameter. The single mstKagami is wrapped in a one-element
                    // array to fit that list-based conversion.
                    kagamiYokoshoCreate.SetParam("UdtMstKagami", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtMstKagami>(udtMstKagami));
                    //横書図台帳ヘッダ
                    kagamiYokoshoCreate.SetParam("UdtMstYoko", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtMstYoko>(kagamiYokosho.mstYoko));
                    //横書図台帳詳細
                    kagamiYokoshoCreate.SetParam("UdtMstYokoDetail", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtMstYokoDetail>(kagamiYokosho.mstYokoDetail));

                    // The non-generic ExecProcedure reads no rows back. ReturnValue alone decides
                    // the status.
                    kagamiYokoshoCreate.ExecProcedure();

                    
                    // Any value other than OK, not only NG, is reported as INSERT_ERROR.
                    if (kagamiYokoshoCreate.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        setStatus(ServiceStatusConstant.C031_WRITE_KAGAMI_YOKOSHO.NORMAL);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.C031_WRITE_KAGAMI_YOKOSHO.INSERT_ERROR);
                    }
                }
                // Both branches end by calling returnResponse after setStatus. Here it runs after
                // the access object has been disposed; in the other branch it runs inside the
                // using block.
                returnResponse();
            }
            else
            {
                // No separate BUKEN_NO parameter is set. ioProjectBukenInf is used only to choose
                // between the master and per-record procedures, so any key must travel inside the
                // table rows.
                using (var kagamiYokoshoCreate = getDataBaseAccess(typeof(WriteKagamiIkatsu).Name, "WriteKagamiYokosho"))
                {
                    //鏡面図台帳
                    IEnumerable<UdtMstKagami> udtMstKagami = new[] { kagamiYokosho.mstKagami };
                    kagamiYokoshoCreate.SetParam("UdtMstKagami", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtMstKagami>(udtMstKagami));
                    //横書図台帳ヘッダ
                    kagamiYokoshoCreate.SetParam("UdtMstYoko", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtMstYoko>(kagamiYokosho.mstYoko));
                    //横書図台帳詳細
                    kagamiYokoshoCreate.SetParam("UdtMstYokoDetail", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtMstYokoDetail>(kagamiYokosho.mstYokoDetail));
                    //条件
                    IEnumerable<UdtDatJoken> udtDatJoken = new[] { kagamiYokosho.mstJoken };
                    // mstJoken is wrapped in a one-element array even when it is null.
                    // GetKagamiYokosho leaves it null when no single joken row exists.
                    kagamiYokoshoCreate.SetParam("UdtDatJoken", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtDatJoken>(udtDatJoken));
                    //条件明細
                    kagamiYokoshoCreate.SetParam("UdtDatJokenDetail", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtDatJokenDetail>(kagamiYokosho.mstJokenDetail));

                    // The per-record write sends five tables in one procedure call: kagami, yoko
                    // header, yoko detail, joken and joken detail.
                    kagamiYokoshoCreate.ExecProcedure();

                    // As on the master path, any non-OK return becomes INSERT_ERROR.
                    if (kagamiYokoshoCreate.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                    {
                        setStatus(ServiceStatusConstant.C031_WRITE_KAGAMI_YOKOSHO.NORMAL);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.C031_WRITE_KAGAMI_YOKOSHO.INSERT_ERROR);
                    }
                    returnResponse();
                }

            }
        }

        /// <summary>
        /// 物件設定情報書込み
        /// </summary>
        public void WriteBukenSetei(UdtIOBukenSetei ioBukenSetei)
        {
            // Sends one buken setei row through the UpsertBukenSetei procedure as a single-row
            // table-valued parameter.
            using (var udtIOBukenSetei = getDataBaseAccess(typeof(UpsertBukenSetei).Name, "WriteBukenSetei"))
            {
                IEnumerable<UdtIOBukenSetei> bukenSeteiList = new[] { ioBukenSetei };
                udtIOBukenSetei.SetParam("UdtIOBukenSetei", SqlDbType.Structured, SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtIOBukenSetei>(bukenSeteiList));
                // No rows are read back; only ReturnValue is examined.
                udtIOBukenSetei.ExecProcedure();
                // Any non-OK return, not only NG, is reported as SQL_ERROR.
                if (udtIOBukenSetei.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    setStatus(ServiceStatusConstant.C031_WRITE_BUKEN_SETEI.NORMAL);
                }
                else
                {
                    setStatus(ServiceStatusConstant.C031_WRITE_BUKEN_SETEI.SQL_ERROR);
                }
            }

            // Called after the using block in both outcomes, once the status has been set.
            returnResponse();
        }

        /// <summary>
        /// 印刷設定情報取得
        /// </summary>
        public UdtMstPrintSetei GetPrintSetei(UdtIOProjectBukenInf ioProjectBukenInf)
        {
            // Holds every returned print setei row; the selected one is filtered out of it
            // afterwards.
            IEnumerable<UdtMstPrintSetei> udtMstPrintSetei = null;
            IEnumerable<UdtMstPrintSetei> udtMstPrintSeleted = null;

            //パラメータ無しはマスタ情報読込にマスタ情報取得
            if (ioProjectBukenInf == null)
            {
                // The master path runs without parameters; the per-record path below passes
                // BUKEN_NO.
                using (var dbIOMstPrintSeteiAccess = getDataBaseAccess(typeof(ReadMstMaintePrintSetei).Name, "GetPrintSetei"))
                {
                    udtMstPrintSetei = dbIOMstPrintSeteiAccess.ExecProcedure<UdtMstPrintSetei>();
                    
                    // Only NG is treated as failure here. Any other return value falls through to
                    // the SENTAKU_FLG filter.
                    if (dbIOMstPrintSeteiAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NG)
                    {
                        setStatus(ServiceStatusConstant.C031_GET_PRINT_SETEI.SQL_ERROR);
                        return returnResponse<UdtMstPrintSetei>(null);
                    }
                }
            }
            else
            {
                //印刷設定情報データ取得
                using (var dbIOPrintSeteiAccess = getDataBaseAccess(typeof(ReadPrintSetei).Name, "GetPrintSetei"))
                {
                    // Keyed on BUKEN_NO in the same way as the other per-record reads.
                    dbIOPrintSeteiAccess.SetParam("BUKEN_NO", SqlDbType.Int, ioProjectBukenInf.BUKEN_NO);
                    udtMstPrintSetei = dbIOPrintSeteiAccess.ExecProcedure<UdtMstPrintSetei>();
                    if (dbIOPrintSeteiAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.NG)
                    {
                        setStatus(ServiceStatusConstant.C031_GET_PRINT_SETEI.SQL_ERROR);
                        return returnResponse<UdtMstPrintSetei>(null);
                    }

                }
            
            }

            //条件抽出　1件のみだけど、取り回しはそのままにしてます
            udtMstPrintSeleted = udtMstPrintSetei.Where(item => item.SENTAKU_FLG == true);
            // Exactly one row must have SENTAKU_FLG true. For example, flags [false, true, false]
            // return the middle row. Flags [true, true] or [false, false] give SQL_ERROR and null,
            // even though the procedure itself succeeded.
            if (udtMstPrintSeleted.Count() == 1)
            {
                //出た時は正常終了
                setStatus(ServiceStatusConstant.C031_GET_PRINT_SETEI.NORMAL);
                return returnResponse<UdtMstPrintSetei>(udtMstPrintSeleted.First());
            }
            else
            {
                setStatus(ServiceStatusConstant.C031_GET_PRINT_SETEI.SQL_ERROR);
                return returnResponse<UdtMstPrintSetei>(null);
            }
        }

        /// <summary>
        /// 物件設定明細情報取得
        /// </summary>
        public IEnumerable<UdtIOBukenSeteiDetail> GetBukenSeteiDetail(UdtIOProjectBukenInf iOProjectBukenInf)
        {
            // Remains null on failure, and null is what the caller then receives.
            IEnumerable<UdtIOBukenSeteiDetail> udtIOBukenSeteiDetail = null;
            using (var dbIBukenSeteiAccess = getDataBaseAccess(typeof(ReadBukenSeteiDetailList).Name, "GetBukenSeteiDetail"))
            {
                // BUKEN_NO is read without a null check, so a non-null argument is required.
                dbIBukenSeteiAccess.SetParam("BUKEN_NO", SqlDbType.Int, iOProjectBukenInf.BUKEN_NO);
                // MOTO_TEI_KBN is passed as null; how the procedure treats a null value is decided
                // inside the procedure, not here.
                dbIBukenSeteiAccess.SetParam("MOTO_TEI_KBN", SqlDbType.Int, null);
                udtIOBukenSeteiDetail = dbIBukenSeteiAccess.ExecProcedure<UdtIOBukenSeteiDetail>();

                // Any return value other than OK gives a null result. An empty list on OK is
                // returned as it is.
                if (dbIBukenSeteiAccess.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // The status is reported under the C031_GET_PRINT_SETEI codes, so callers must
                    // read those codes for this method too.
                    setStatus(ServiceStatusConstant.C031_GET_PRINT_SETEI.NORMAL);
                    return returnResponse<IEnumerable<UdtIOBukenSeteiDetail>>(udtIOBukenSeteiDetail);
                }
                else
                {
                    setStatus(ServiceStatusConstant.C031_GET_PRINT_SETEI.SQL_ERROR);
                    return returnResponse<IEnumerable<UdtIOBukenSeteiDetail>>(null);
                }
            }
        }
    }
}
