/*
 * Reads and writes a table keyed by a property number (BUKEN_NO), and also serves a name-tree
 * lookup. Every method runs a single stored procedure on a DataBaseAccess from getDataBaseAccess,
 * named by the procedure type and the calling method. Parameters are set first, then the procedure
 * runs, then ReturnValue is compared with NORMAL to pick one status for setStatus. returnResponse
 * follows once the using block has closed. Reads return NO_DATA for an empty result and SUCCESS
 * when rows come back; the write reports SUCCESS or ERROR only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Holds no fields; each method creates and disposes its own DataBaseAccess, so calls share no
    /// database state here.
    /// </summary>
    public class K0E0_MstSizeIshikiKakeRtB : Base.KServiceBase, IK0E0_MstSizeIshikiKakeRtB
    {
        /// <summary>
		/// SIZE色掛率テーブル(物件)の検索
		/// </summary>
		/// <param name="buken_No">物件No</param>
        /// <returns>IEnumerable<UdtMstSizeIshikiKakeRtB></returns>
        public IEnumerable<UdtMstSizeIshikiKakeRtB> GetMstSizeIshikiKakeRtBList(Nullable<Int32> buken_No)
        {
            // 返却用データ変数
            IEnumerable<UdtMstSizeIshikiKakeRtB> result;

            // db is disposed however the block exits; an exception from ExecProcedure skips both
            // setStatus and returnResponse. A null buken_No reaches SetParam unchanged.
            using (DataBaseAccess db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstMainteSizeIshikiKakeRtBList).Name, "GetMstSizeIshikiKakeRtBList"))
            {
                // パラメータ設定
                db.SetParam("BUKEN_NO", SqlDbType.Int, buken_No);
                // プロシージャ実行
                result = db.ExecProcedure<UdtMstSizeIshikiKakeRtB>();

                // データ取得判定
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // Only a NORMAL return code is split by row count: an empty result gives
                    // NO_DATA and 2 rows give SUCCESS. Any other code gives ERROR whatever result
                    // holds.
                    if (result.Count() == 0)
                    {
                        // 取得件数なし
                        setStatus(ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_B.NO_DATA);
                    }
                    else
                    {
                        // 正常
                        setStatus(ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_B.SUCCESS);
                    }
                }
                else
                {
                    // 異常
                    setStatus(ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_B.ERROR);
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
                // The key list is converted with List2DataTable and passed as a Structured
                // (table-valued) parameter. Dereferencing a null mstMeishoTekiyoKey throws before
                // anything executes.
                db.SetParam("UdtMeishoTekiyoPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstMeishoTekiyoKey.MeishoTekiyoPrm));
                #endregion

                // プロシージャ実行
                result = db.ExecProcedure<UdtMeishoTekiyoTree>();

                // データ取得判定
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // These status codes belong to K0E0_GET_MEISHO_TEKIYO_TREE, separate from the
                    // property table's codes.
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
        /// SIZE色掛率テーブル(物件)の更新
        /// </summary>
		/// <param name="mstSizeIshikiKakeRtB">SIZE色掛率</param>
        public void WriteMstSizeIshikiKakeRtB(IEnumerable<UdtMstSizeIshikiKakeRtB> mstSizeIshikiKakeRtB)
        {
            using (DataBaseAccess db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstMainteSizeIshikiKakeRtB).Name, "WriteMstSizeIshikiKakeRtB"))
            {
                #region パラメータ設定
                // BUKEN_NO comes only from the first row and is sent as a scalar parameter; later
                // rows carry their BUKEN_NO only inside the table parameter. An empty collection
                // makes First() throw InvalidOperationException, so at least one row is required.
                Nullable<Int32> BUKEN_NO = mstSizeIshikiKakeRtB.First().BUKEN_NO;
                db.SetParam("BUKEN_NO", SqlDbType.Int, BUKEN_NO);
                // Every row, the first included, travels in this one Structured parameter, so one
                // procedure call writes the full set.
                db.SetParam("UdtMstSizeIshikiKakeRtB", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstSizeIshikiKakeRtB));
                #endregion

                // プロシージャ実行
                db.ExecProcedure();

                // The write has no result rows, so the return code alone decides SUCCESS or ERROR.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // 正常
                    setStatus(ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_B.SUCCESS);
                }
                else
                {
                    // 異常
                    setStatus(ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_B.ERROR);
                }
            }
            // 返却データ作成
            returnResponse();
        }
    }
}
