/*
 * Reads and writes a table keyed by a generation number (SEDAI_NO), and also serves a name-tree
 * lookup. Each method runs one stored procedure via a DataBaseAccess, which getDataBaseAccess
 * opens from the procedure type's name and the method's name. The steps always run in the same
 * order: set parameters, execute, test ReturnValue against NORMAL, set exactly one status, and
 * leave the using block before returnResponse. Reads return NO_DATA for an empty result and
 * SUCCESS when rows come back; the write reports only SUCCESS or ERROR.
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
    /// Has no fields, so every call opens and disposes its own DataBaseAccess and nothing
    /// database-related persists between calls.
    /// </summary>
    public class K0E0_MstSizeTanka : Base.KServiceBase, IK0E0_MstSizeTanka
    {
        /// <summary>
		/// SIZE単価テーブルの検索
		/// </summary>
		/// <param name="sedai_No">世代No</param>
        /// <returns>IEnumerable<UdtMstSizeTanka></returns>
        public IEnumerable<UdtMstSizeTanka> GetMstSizeTankaList(Nullable<Int32> sedai_No)
        {
            // 返却用データ変数
            IEnumerable<UdtMstSizeTanka> result;

            // Leaving the using block disposes db on every path; if ExecProcedure throws, no
            // status is set and no response is built. A null sedai_No is handed to SetParam as is.
            using (DataBaseAccess db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.ReadMstMainteSizeTankaList).Name, "GetMstSizeTankaList"))
            {
                // パラメータ設定
                db.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);
                // プロシージャ実行
                result = db.ExecProcedure<UdtMstSizeTanka>();

                // データ取得判定
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // Only a NORMAL return code leads to a row count: 0 rows gives NO_DATA and 5
                    // rows give SUCCESS. A non-NORMAL code gives ERROR regardless of result.
                    if (result.Count() == 0)
                    {
                        // 取得件数なし
                        setStatus(ServiceStatusConstant.K0E0_MST_SIZE_TANKA.NO_DATA);
                    }
                    else
                    {
                        // 正常
                        setStatus(ServiceStatusConstant.K0E0_MST_SIZE_TANKA.SUCCESS);
                    }
                }
                else
                {
                    // 異常
                    setStatus(ServiceStatusConstant.K0E0_MST_SIZE_TANKA.ERROR);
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
                // The key list is turned into a DataTable and sent as a Structured (table-valued)
                // parameter. A null mstMeishoTekiyoKey fails here with NullReferenceException.
                db.SetParam("UdtMeishoTekiyoPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstMeishoTekiyoKey.MeishoTekiyoPrm));
                #endregion

                // プロシージャ実行
                result = db.ExecProcedure<UdtMeishoTekiyoTree>();

                // データ取得判定
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // The tree lookup reports through the K0E0_GET_MEISHO_TEKIYO_TREE status group
                    // rather than K0E0_MST_SIZE_TANKA.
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
        /// SIZE単価テーブルの更新
        /// </summary>
		/// <param name="mstSizeTanka">SIZE単価</param>
        public void WriteMstSizeTanka(IEnumerable<UdtMstSizeTanka> mstSizeTanka)
        {
            using (DataBaseAccess db = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstMainteSizeTanka).Name, "WriteMstSizeTanka"))
            {
                #region パラメータ設定
                // The scalar SEDAI_NO is read from the first row only; the rest travel inside the
                // table parameter. First() throws InvalidOperationException on an empty
                // collection, so at least one row must be passed.
                Nullable<Int32> SEDAI_NO = mstSizeTanka.First().SEDAI_NO;
                db.SetParam("SEDAI_NO", SqlDbType.Int, SEDAI_NO);
                // All rows go in one Structured parameter, so a single procedure call writes the
                // whole set.
                db.SetParam("UdtMstSizeTanka", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstSizeTanka));
                #endregion

                // プロシージャ実行
                db.ExecProcedure();

                // No rows come back from the write, so SUCCESS or ERROR depends only on the return
                // code.
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // 正常
                    setStatus(ServiceStatusConstant.K0E0_MST_SIZE_TANKA.SUCCESS);
                }
                else
                {
                    // 異常
                    setStatus(ServiceStatusConstant.K0E0_MST_SIZE_TANKA.ERROR);
                }
            }
            // 返却データ作成
            returnResponse();
        }
    }
}
