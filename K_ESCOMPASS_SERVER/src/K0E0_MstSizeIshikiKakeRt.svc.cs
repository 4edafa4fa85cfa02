/*
 * Reads and writes a table keyed by a generation number (SEDAI_NO), and also serves a name-tree
 * lookup. Each method runs one stored procedure through a DataBaseAccess, which getDataBaseAccess
 * opens from the procedure type's name and the calling method's name. The order is always the
 * same: set parameters, execute, check ReturnValue, call setStatus exactly once, and call
 * returnResponse only after the using block has disposed db. Reads return NO_DATA for an empty
 * result and SUCCESS when rows come back; the write reports only SUCCESS or ERROR.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;


namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Declares no fields, so each call opens and disposes its own DataBaseAccess and no database
    /// state carries over between calls.
    /// </summary>
    public class K0E0_MstSizeIshikiKakeRt :Base.KServiceBase, IK0E0_MstSizeIshikiKakeRt
    {
        /// <summary>
		/// SIZE色掛率テーブルの検索
		/// </summary>
		/// <param name="sedai_No">世代No</param>
        /// <returns>IEnumerable<UdtMstSizeIshikiKakeRt></returns>
        public IEnumerable<UdtMstSizeIshikiKakeRt> GetMstSizeIshikiKakeRtList(Nullable<Int32> sedai_No)
        {
            // 返却用データ変数
            IEnumerable<UdtMstSizeIshikiKakeRt> result;

            // The using block disposes db on every exit; if ExecProcedure throws, neither
            // setStatus nor returnResponse runs. A null sedai_No is passed to SetParam unchanged.
            using (DataBaseAccess db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstMainteSizeIshikiKakeRtList).Name, "GetMstSizeIshikiKakeRtList"))
            {
                // パラメータ設定
                db.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);
                // プロシージャ実行
                result = db.ExecProcedure<UdtMstSizeIshikiKakeRt>();

                // データ取得判定
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // Row count is checked only for a NORMAL return code: 0 rows gives NO_DATA and
                    // 3 rows gives SUCCESS. Any other code gives ERROR without looking at result.
                    if (result.Count() == 0)
                    {
                        // 取得件数なし
                        setStatus(ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT.NO_DATA);
                    }
                    else
                    {
                        // 正常
                        setStatus(ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT.SUCCESS);
                    }
                }
                else
                {
                    // 異常
                    setStatus(ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT.ERROR);
                }
            }
            return returnResponse(result);
        }
        /// <summary>
        /// 名称適用ツリー検索
        /// </summary>
        /// <param name="mstMeishoTekiyoKey">名称適用キー</param>
        /// <returns></returns>
        public IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey)
        {
            // 返却用データ変数
            IEnumerable<UdtMeishoTekiyoTree> result;
            using (DataBaseAccess db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstMainteMeishoTekiyoTree).Name, "GetMstMeishoTekiyoTree"))
            {
                #region パラメータ設定
                // The key list becomes a DataTable sent as a Structured (table-valued) parameter.
                // A null mstMeishoTekiyoKey throws NullReferenceException here, before the
                // procedure runs.
                db.SetParam("UdtMeishoTekiyoPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstMeishoTekiyoKey.MeishoTekiyoPrm));
                #endregion

                // プロシージャ実行
                result = db.ExecProcedure<UdtMeishoTekiyoTree>();

                // データ取得判定
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // Statuses come from the K0E0_GET_MEISHO_TEKIYO_TREE group, not the table's
                    // group.
                    if (result.Count() == 0)
                    {
                        // 取得件数なし
                        setStatus(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.NO_DATA);
                    }
                    else
                    {
                        // 正常
                        setStatus(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.SUCCESS);
                    }
                }
                else
                {
                    // 異常
                    setStatus(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.ERROR);
                }
            }
            return returnResponse(result);
        }
        /// <summary>
        /// SIZE色掛率テーブルの更新
        /// </summary>
		/// <param name="mstSizeIshikiKakeRt">SIZE色掛率</param>
        public void WriteMstSizeIshikiKakeRt(IEnumerable<UdtMstSizeIshikiKakeRt> mstSizeIshikiKakeRt)
        {
            using (DataBaseAccess db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstMainteSizeIshikiKakeRt).Name, "WriteMstSizeIshikiKakeRt"))
            {
                #region パラメータ設定
                // SEDAI_NO is taken from the first row only and sent as a scalar; the other rows'
                // values reach the procedure only inside the table parameter. First() throws
                // InvalidOperationException on an empty collection, so at least one row is
                // required.
                Nullable<Int32> SEDAI_NO = mstSizeIshikiKakeRt.First().SEDAI_NO;
                db.SetParam("SEDAI_NO", SqlDbType.Int, SEDAI_NO);
                // All rows, the first included, go in one Structured parameter, so a single
                // procedure call receives the whole set.
                db.SetParam("UdtMstSizeIshikiKakeRt", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstSizeIshikiKakeRt));
                #endregion

                // プロシージャ実行
                db.ExecProcedure();

                // There are no rows to inspect here, so the return code alone chooses SUCCESS or
                // ERROR.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // 正常
                    setStatus(ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT.SUCCESS);
                }
                else
                {
                    // 異常
                    setStatus(ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT.ERROR);
                }
            }
            // 返却データ作成
            returnResponse();
        }
    }
}
