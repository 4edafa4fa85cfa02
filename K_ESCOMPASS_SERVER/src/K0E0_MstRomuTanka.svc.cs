/*
 * Provides a SEDAI_NO keyed list read, a tree read and a bulk write for the labour unit price
 * master. Each call opens a KServiceBase connection named after a procedure type and the calling
 * method, for example "GetMstRomuTankaList". It binds parameters, runs the procedure and sets a
 * status from the return value before returnResponse is called. The tree read combines a scalar
 * SEDAI_NO with a Structured parameter table. Each connection is disposed at the end of its using
 * block, and nothing is shared between calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using K_ESCOMPASS_SERVER.Base;
namespace K_ESCOMPASS_SERVER
{
    /************************************************************************/
    /*　返品タイプ　	：　読込																			*/
    /*　戻　値　　　	：　該当データ																	*/
    /*　用　途　　　  ：　労務単価（代行）マスタを取得とする。						*/
    /*　注　意　　　  ：　なし																				*/
    /************************************************************************/
    /// <summary>
    ///　労務単価（代行）マスタ
    /// 　[K0E0_MstRomuTanka.svc.cs]
    /// 　@version 1.0.0
    /// </summary>
    public class K0E0_MstRomuTanka : KServiceBase, IK0E0_MstRomuTanka
    {
        /// <summary>
        /// 労務単価（代行）情報を返す
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns><see cref="UdtMstRomuTanka"/></returns>
        public IEnumerable<UdtMstRomuTanka> GetMstRomuTankaList(int? sedai_No)
        {
            // Kept outside the using block so the fetched rows can be returned after the
            // connection is disposed.
            IEnumerable<UdtMstRomuTanka> mstRomuTanka;

            //using DB接続
            using (var dataBaseAccess = this.getDataBaseAccess(typeof(ReadMstMainteRomuTankaList).Name, MethodBase.GetCurrentMethod().Name))
            {
                //パラメータ設定
                dataBaseAccess.SetParam("SEDAI_NO", System.Data.SqlDbType.Int, sedai_No);

                //プロシージャ実行
                mstRomuTanka = dataBaseAccess.ExecProcedure<UdtMstRomuTanka>();

                //プロシージャの戻り値判定（例外処理）
                switch (dataBaseAccess.ReturnValue)
                {
                    // Only NORMAL is treated as success. Zero rows then gives RECORD_NODATA, and
                    // one or more rows gives NORMAL.
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (mstRomuTanka.Count() == 0)
                        {
                            //警告
                            this.setStatus(ServiceStatusConstant.K0E0_MST_ROMU_TANKA.RECORD_NODATA);
                        }
                        else
                        {
                            //正常
                            this.setStatus(ServiceStatusConstant.K0E0_MST_ROMU_TANKA.NORMAL);
                        }
                        break;

                    // Any other return value sets ABNORMAL, but the rows from ExecProcedure still
                    // reach returnResponse.
                    default:
                        //例外
                        this.setStatus(ServiceStatusConstant.K0E0_MST_ROMU_TANKA.ABNORMAL);
                        break;
                }
            }

            //返却
            return this.returnResponse(mstRomuTanka);
        }

        /// <summary>
        /// 種目～工種～細目ツリー一覧情報を返却
        /// </summary>
        /// <param name="mstShumokuKamokuSaimokuKey">マスタ種目工種細目表検索キー</param>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> GetMstShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey)
        {
            // Declared before the using block so the tree rows remain available for the final
            // return.
            IEnumerable<UdtShumokuKamokuSaimokuTree> shuKaSaimokuTree;

            //using DB接続
            using (var dataBaseAccess = this.getDataBaseAccess(typeof(ReadMstMainteShuKaSaimokuTree).Name, MethodBase.GetCurrentMethod().Name))
            {
                // Both the scalar SEDAI_NO and the parameter list come from the same key object,
                // so a null key throws NullReferenceException before the procedure runs.
                dataBaseAccess.SetParam("SEDAI_NO", System.Data.SqlDbType.Int, mstShumokuKamokuSaimokuKey.SEDAI_NO);
                // The ShumokuKamokuSaimokuPrm list is built into one table by List2DataTable and
                // sent as a single Structured parameter alongside SEDAI_NO.
                dataBaseAccess.SetParam("UdtShumokuKamokuSaimokuPrm", System.Data.SqlDbType.Structured
                                                                                                                         , DataObjectUtility.List2DataTable(mstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm));

                //ストアド実行
                shuKaSaimokuTree = dataBaseAccess.ExecProcedure<UdtShumokuKamokuSaimokuTree>();

                // Statuses come from the K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE group rather than
                // this class's K0E0_MST_ROMU_TANKA group.
                switch (dataBaseAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (shuKaSaimokuTree.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.RECORD_NODATA);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.NORMAL);
                        }
                        break;
                    // Any return value other than NORMAL becomes ABNORMAL, and the rows read are
                    // still returned.
                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.ABNORMAL);
                        break;
                }

            }

            //返却
            return this.returnResponse(shuKaSaimokuTree);
        }

        /// <summary>
        /// 労務単価（代行）情報を更新する
        /// </summary>
        /// <param name="mstRomuTanka">労務単価（代行）UDT</param>
        public void WriteMstRomuTanka(IEnumerable<UdtMstRomuTanka> mstRomuTanka)
        {
            //using DB接続
            using (var dataBaseAccess = this.getDataBaseAccess(typeof(WriteMstMainteRomuTanka).Name, MethodBase.GetCurrentMethod().Name))
            {
                //代表世代番号取得
                var sedai_No = mstRomuTanka.First().SEDAI_NO;

                //パラメータ設定
                dataBaseAccess.SetParam("SEDAI_NO", System.Data.SqlDbType.Int, sedai_No);
                // The SEDAI_NO bound above is read from the first row only, and the other rows are
                // not checked against it. An empty input makes First() throw
                // InvalidOperationException before any parameter is bound.
                dataBaseAccess.SetParam("UdtMstRomuTanka", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(mstRomuTanka));

                //プロシージャ実行
                dataBaseAccess.ExecProcedure();

                //プロシージャの戻り値判定
                switch (dataBaseAccess.ReturnValue)
                {
                    // The write yields no rows, so this status is the only result the caller gets.
                    // returnResponse is called afterward with no data.
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_ROMU_TANKA.NORMAL);
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_ROMU_TANKA.ABNORMAL);
                        break;
                }
            }

            //処理結果返却
            this.returnResponse();
        }
    }
}
