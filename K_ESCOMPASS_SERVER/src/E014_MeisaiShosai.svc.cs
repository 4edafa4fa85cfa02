/*
 * Exposes a service class that reads detail rows through stored procedures. Each public method
 * opens a database access object under the name of a procedure type and the method's own name,
 * binds parameters from its input, executes the procedure into a typed row sequence, and then
 * checks the procedure's return value. That check picks a success or error status through
 * setStatus, which always runs before returnResponse wraps the result for the caller. The three
 * single-record lookups take scalar keys, while the initial-list lookup sends its whole parameter
 * list as one table-valued parameter.
 */
using System.Collections.Generic;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER.Base;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Implements IE014_MeisaiShosai and uses getDataBaseAccess, setStatus and returnResponse
    /// inherited from KServiceBase.
    /// </summary>
    public class E014_MeisaiShosai : KServiceBase, IE014_MeisaiShosai
    {
        /// <summary>
        ///     明細詳細一覧GETメソッド
        /// </summary>
        /// <param name="meisaiInfo">明細情報</param>
        /// <returns></returns>
        public IEnumerable<UdtReadGaibuMeisaiDetailListRet> GetGaibuMeisai(UdtIOMeisaiInf meisaiInfo)
        {
            // Declared outside the using block so it is still in scope for the return after the
            // block closes.
            IEnumerable<UdtReadGaibuMeisaiDetailListRet> result;

            // The first argument is the type name of ReadGaibuMeisaiDetailList, so renaming that
            // type changes the string passed. The second argument is this method's name as a
            // literal.
            using (var dba = getDataBaseAccess(typeof(ReadGaibuMeisaiDetailList).Name, "GetGaibuMeisai"))
            {
                // ストアドプロシージャにパラメータを設定する。
                dba.SetParam("BUKEN_NO", SqlDbType.Int, meisaiInfo.BUKEN_NO);
                // Parameter names and SQL types must match the procedure's declaration: BUKEN_NO
                // is Int, while MEISAI_NO is BigInt.
                dba.SetParam("MEISAI_NO", SqlDbType.BigInt, meisaiInfo.MEISAI_NO);

                // ストアドプロシージャ・ファンクションを実行する。
                // 復帰値が必要な場合はこちらを使用する
                result = dba.ExecProcedure<UdtReadGaibuMeisaiDetailListRet>();

                // 正常に実行できたかチェックする
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // 処理が成功の場合ステータスコードを取得得
                    setStatus(ServiceStatusConstant.E014_GET_MEISAI_SHOSAI_LIST.NORMAL_END);
                }
                else
                {
                    // 異常終了の場合、検索エラー
                    setStatus(ServiceStatusConstant.E014_GET_MEISAI_SHOSAI_LIST.ERR);
                }
            }

            // 呼び出し元に応答を返却する。
            return returnResponse(result);
        }

        /// <summary>
        /// 公費明細取得メソッド
        /// </summary>
        /// <param name="meisaiInfo">明細情報</param>
        /// <returns>検索した結果</returns>
        public IEnumerable<UdtIOKohiDetail> GetKohiShosai(WsMeisaiSelect meisaiInfo)
        {

            IEnumerable<UdtIOKohiDetail> result;

            // Unlike GetGaibuMeisai, this method and GetIshikiShosai report through the
            // E010_GET_MEISAI_DATA status constants. A caller therefore sees the same status codes
            // from either of them.
            using (var dba = getDataBaseAccess(typeof(ReadKohiDetailList).Name, "GetKohiShosai"))
            {
                // ストアドプロシージャにパラメータを設定する。
                dba.SetParam("BUKEN_NO", SqlDbType.Int, meisaiInfo.BukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, meisaiInfo.UchiwakeNo);
                dba.SetParam("MEISAI_NO", SqlDbType.BigInt, meisaiInfo.MeisaiNo);
                // KAISO_KBN is bound as BigInt like the two numbering keys, while BUKEN_NO stays
                // Int.
                dba.SetParam("KAISO_KBN", SqlDbType.BigInt, meisaiInfo.KaisoKbn);

                // ストアドプロシージャ・ファンクションを実行する。
                // 復帰値が必要な場合はこちらを使用する
                result = dba.ExecProcedure<UdtIOKohiDetail>();

                // 正常に実行できたかチェックする
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // 処理が成功の場合ステータスコードを取得得
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.NORMAL_END);
                }
                else
                {
                    // 異常終了の場合
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.ERR);
                }
            }

            // 呼び出し元に応答を返却する。
            return returnResponse(result);
        }

        /// <summary>
        /// 意見明細取得メソッド
        /// </summary>
        /// <param name="meisaiInfo">明細情報</param>
        /// <returns>検索した結果</returns>
        public IEnumerable<UdtIOIshikiDetail> GetIshikiShosai(WsMeisaiSelect meisaiInfo)
        {

            IEnumerable<UdtIOIshikiDetail> result;

            // Takes the same four parameters, in the same order, as GetKohiShosai. Only the
            // procedure type and the row type differ.
            using (var dba = getDataBaseAccess(typeof(ReadIshikiDetailList).Name, "GetIshikiShosai"))
            {
                // ストアドプロシージャにパラメータを設定する。
                dba.SetParam("BUKEN_NO", SqlDbType.Int, meisaiInfo.BukenNo);
                dba.SetParam("UCHIWAKE_NO", SqlDbType.BigInt, meisaiInfo.UchiwakeNo);
                dba.SetParam("MEISAI_NO", SqlDbType.BigInt, meisaiInfo.MeisaiNo);
                dba.SetParam("KAISO_KBN", SqlDbType.BigInt, meisaiInfo.KaisoKbn);

                // ストアドプロシージャ・ファンクションを実行する。
                // 復帰値が必要な場合はこちらを使用する
                result = dba.ExecProcedure<UdtIOIshikiDetail>();

                // 正常に実行できたかチェックする
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // 処理が成功の場合ステータスコードを取得得
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.NORMAL_END);
                }
                else
                {
                    // 異常終了の場合
                    setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.ERR);
                }
            }

            // 呼び出し元に応答を返却する。
            return returnResponse(result);
        }

        /// <summary>
        /// 公費明細初期一覧取得メソッド
        /// </summary>
        /// <param name="prmList">公費詳細初期表示用検索パラメータ</param>
        /// <returns></returns>
        public IEnumerable<UdtIOKohiDetail> GetKohiShosaiInitialList(IEnumerable<UdtKohiDetailInitialPrm> prmList)
        {
            // Starts as null. The result is only read after ExecProcedure assigns it, since both
            // branches below return from inside the block.
            IEnumerable<UdtIOKohiDetail> result = null;

            // DataObjectUtility.List2DataTable turns prmList into a DataTable. That table is bound
            // as a single Structured parameter named UdtKohiDetailInitialPrm, so its columns must
            // line up with the table type the procedure expects.
            using (var dba = getDataBaseAccess(typeof(KohiDetailInitialList).Name, "GetKohiShosaiInitialList"))
            {
                // ストアドプロシージャにパラメータを設定する。
                dba.SetParam("UdtKohiDetailInitialPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(prmList));

                // ストアドプロシージャ・ファンクションを実行する。
                // 復帰値が必要な場合はこちらを使用する
                result = dba.ExecProcedure<UdtIOKohiDetail>();

                // 正常に実行できたかチェックする
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.OK)
                {
                    // 処理が成功の場合ステータスコードを取得得
                    setStatus(ServiceStatusConstant.E014_GET_KOHI_DETAIL_INITIAL_LIST.NORMAL_END);
                    // Returning from inside the using block still disposes dba before control
                    // leaves the method.
                    return returnResponse(result);
                }
                else
                {
                    // 異常終了の場合、検索エラー
                    setStatus(ServiceStatusConstant.E014_GET_KOHI_DETAIL_INITIAL_LIST.ERR);
                    // On failure this passes null rather than the executed result, unlike the
                    // other methods, which pass result in both cases. The type argument is spelled
                    // out because a bare null gives nothing to infer it from.
                    return returnResponse<IEnumerable<UdtIOKohiDetail>>(null);
                }
            }
        }
    }
}
