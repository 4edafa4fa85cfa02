/*
 * Provides three database-backed service calls for one maintenance master: a list read filtered by
 * SEDAI_NO, a tree read driven by a table of MeishoTekiyo parameters, and a bulk write. Each call
 * opens a connection from KServiceBase, named after a stored-procedure type and the calling
 * method. It binds the parameters, runs the procedure and turns the procedure's return value into
 * a status with setStatus. Only after that does it hand the result to returnResponse. No state is
 * kept between calls, and each connection lives only inside its using block.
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
    /*　用　途　　　  ：　構造設計先─建屋層毎係数率（代行）マスタを取得		*/
    /*　注　意　　　  ：　なし																				*/
    /************************************************************************/
    /// <summary>
    ///　構造設計先─建屋層毎係数率（代行）マスタ
    /// 　[K0E0_MstMakerKakeRt.svc.cs]
    /// 　@version 1.0.0
    /// </summary>
    public class K0E0_MstMakerKakeRt : KServiceBase, IK0E0_MstMakerKakeRt
    {
        /// <summary>
        /// 構造設計先─建屋層毎係数率（代行）マスタ一覧情報を返却
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns><see cref="UdtMstMakerKakeRt"/></returns>
        public IEnumerable<UdtMstMakerKakeRt> GetMstMakerKakeRtList(int? sedai_No)
        {
            // Declared outside the using block so the rows read inside can still be returned after
            // the connection is disposed.
            IEnumerable<UdtMstMakerKakeRt> mstMakerKakeRt;

            //using DB接続
            using (var dataBaseAccess = this.getDataBaseAccess(typeof(ReadMstMainteMakerKakeRtList).Name, MethodBase.GetCurrentMethod().Name))
            {
                //パラメータ設定
                dataBaseAccess.SetParam("SEDAI_NO", System.Data.SqlDbType.Int, sedai_No);

                //プロシージャ実行
                mstMakerKakeRt = dataBaseAccess.ExecProcedure<UdtMstMakerKakeRt>();

                //プロシージャの戻り値判定（例外処理）
                switch (dataBaseAccess.ReturnValue)
                {
                    // Only the NORMAL return value counts as success. Under NORMAL, a zero-row
                    // result is reported as RECORD_NODATA, not as an error.
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (mstMakerKakeRt.Count() == 0)
                        {
                            //警告
                            this.setStatus(ServiceStatusConstant.K0E0_MST_MAKER_KAKE_RT.RECORD_NODATA);
                        }
                        else
                        {
                            //正常
                            this.setStatus(ServiceStatusConstant.K0E0_MST_MAKER_KAKE_RT.NORMAL);
                        }
                        break;

                    // Any other return value sets ABNORMAL. The rows already read are still passed
                    // to returnResponse below.
                    default:
                        //例外
                        this.setStatus(ServiceStatusConstant.K0E0_MST_MAKER_KAKE_RT.ABNORMAL);
                        break;
                }
            }

            //返却
            return this.returnResponse(mstMakerKakeRt);
        }

        /// <summary>
        /// Reads the MeishoTekiyo tree for the key's MeishoTekiyoPrm rows, which are sent as one
        /// Structured (table-valued) parameter. A null key throws NullReferenceException before the
        /// procedure runs. Its statuses come from the K0E0_GET_MEISHO_TEKIYO_TREE group, not from
        /// this class's own status group.
        /// </summary>
        public IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey)
        {
            IEnumerable<UdtMeishoTekiyoTree> meishoTekiyoTree;

            //using DB接続
            using (var dataBaseAccess = this.getDataBaseAccess(typeof(ReadMstMainteMeishoTekiyoTree).Name
                                                                                           , MethodBase.GetCurrentMethod().Name))
            {
                //パラメータ設定
                dataBaseAccess.SetParam("UdtMeishoTekiyoPrm"
                                                                               , System.Data.SqlDbType.Structured
                                                                               , DataObjectUtility.List2DataTable(mstMeishoTekiyoKey.MeishoTekiyoPrm)
                                                                               );

                //プロシージャ実行
                meishoTekiyoTree = dataBaseAccess.ExecProcedure<UdtMeishoTekiyoTree>();

                // Same mapping as the list read: NORMAL with zero rows gives RECORD_NODATA, NORMAL
                // with rows gives NORMAL, and any other value gives ABNORMAL.
                switch (dataBaseAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (meishoTekiyoTree.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.RECORD_NODATA);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.NORMAL);
                        }
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.ABNORMAL);
                        break;
                }
            }

            //返却
            return this.returnResponse(meishoTekiyoTree);
        }

        /// <summary>
        /// 構造設計先─建屋層毎係数率（代行）マスタ更新
        /// </summary>
        /// <param name="mstMakerKakeRt">構造設計先─建屋層毎係数率（代行）マスタデータ</param>
        public void WriteMstMakerKakeRt(IEnumerable<UdtMstMakerKakeRt> mstMakerKakeRt)
        {
            //using DB接続
            using (var dataBaseAccess = this.getDataBaseAccess(typeof(WriteMstMainteMakerKakeRt).Name, MethodBase.GetCurrentMethod().Name))
            {
                //代表世代番号取得
                var sedai_No = mstMakerKakeRt.First().SEDAI_NO;

                //パラメータ設定
                dataBaseAccess.SetParam("SEDAI_NO", System.Data.SqlDbType.Int, sedai_No);
                // The SEDAI_NO bound above comes from the first row alone; rows carrying other
                // SEDAI_NO values still go into this table unchanged. An empty sequence makes
                // First() throw InvalidOperationException before any parameter is bound.
                dataBaseAccess.SetParam("UdtMstMakerKakeRt", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(mstMakerKakeRt));

                //プロシージャ実行
                dataBaseAccess.ExecProcedure();

                //プロシージャの戻り値判定
                switch (dataBaseAccess.ReturnValue)
                {
                    // The write returns no rows, so the status is the caller's only outcome
                    // signal. It is set before returnResponse is called with no data.
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_MAKER_KAKE_RT.NORMAL);
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_MAKER_KAKE_RT.ABNORMAL);
                        break;
                }
            }

            //処理結果返却
            this.returnResponse();
        }
    }
}
