/*
 * Provides list, tree and bulk-write service calls for the per-property (BUKEN_NO keyed) rate
 * master. Each call follows the same order: it opens a KServiceBase connection named by a
 * procedure type and the current method name, binds parameters, runs the procedure, and sets a
 * status from its return value. The result, or nothing for the write, then goes to returnResponse.
 * The connection is disposed when its using block ends, and nothing is shared between calls.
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
    /*　用　途　　　  ：　物件層毎係数率（代行）マスタを取得					*/
    /*　注　意　　　  ：　なし																				*/
    /************************************************************************/
    /// <summary>
    ///　物件層毎係数率（代行）マスタ
    /// 　[K0E0_MstMakerKakeRtB.svc.cs]
    /// 　@version 1.0.0
    /// </summary>
    public class K0E0_MstMakerKakeRtB : KServiceBase, IK0E0_MstMakerKakeRtB
    {
        /// <summary>
        /// 物件層毎係数率（代行）マスタ一覧情報を返却
        /// </summary>
        /// <param name="buken_No">建物番号</param>
        /// <returns><see cref="UdtMstMakerKakeRtB"/></returns>
        public IEnumerable<UdtMstMakerKakeRtB> GetMstMakerKakeRtBList(int? buken_No)
        {
            // Kept outside the using block so the result outlives the disposed connection and can
            // be returned at the end.
            IEnumerable<UdtMstMakerKakeRtB> mstMakerKakeRtB;

            //using DB接続
            using (var dataBaseAccess = this.getDataBaseAccess(typeof(ReadMstMainteMakerKakeRtBList).Name, MethodBase.GetCurrentMethod().Name))
            {
                //パラメータ設定
                dataBaseAccess.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, buken_No);

                //プロシージャ実行
                mstMakerKakeRtB = dataBaseAccess.ExecProcedure<UdtMstMakerKakeRtB>();

                //プロシージャの戻り値判定（例外処理）
                switch (dataBaseAccess.ReturnValue)
                {
                    // NORMAL splits on row count: zero rows sets RECORD_NODATA and one or more
                    // rows sets NORMAL.
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (mstMakerKakeRtB.Count() == 0)
                        {
                            //警告
                            this.setStatus(ServiceStatusConstant.K0E0_MST_MAKER_KAKE_RT_B.RECORD_NODATA);
                        }
                        else
                        {
                            //正常
                            this.setStatus(ServiceStatusConstant.K0E0_MST_MAKER_KAKE_RT_B.NORMAL);
                        }
                        break;

                    // Any non-NORMAL return value sets ABNORMAL, but whatever rows ExecProcedure
                    // produced are still returned.
                    default:
                        //例外
                        this.setStatus(ServiceStatusConstant.K0E0_MST_MAKER_KAKE_RT_B.ABNORMAL);
                        break;
                }
            }

            //返却
            return this.returnResponse(mstMakerKakeRtB);
        }

        /// <summary>
        /// Same tree read as in the SEDAI_NO keyed master: the key's MeishoTekiyoPrm list is sent
        /// as a Structured parameter. Statuses use the shared K0E0_GET_MEISHO_TEKIYO_TREE group. A
        /// null key throws NullReferenceException before the procedure runs.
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

                // The status is set before returnResponse is called, with RECORD_NODATA only when
                // NORMAL comes back with no rows.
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
        /// 物件層毎係数率（代行）マスタ更新
        /// </summary>
        /// <param name="mstMakerKakeRtB">物件層毎係数率（代行）マスタデータ</param>
        public void WriteMstMakerKakeRtB(IEnumerable<UdtMstMakerKakeRtB> mstMakerKakeRtB)
        {
            //using DB接続
            using (var dataBaseAccess = this.getDataBaseAccess(typeof(WriteMstMainteMakerKakeRtB).Name, MethodBase.GetCurrentMethod().Name))
            {
                //代表建物番号取得
                var buken_No = mstMakerKakeRtB.First().BUKEN_NO;

                //パラメータ設定
                dataBaseAccess.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, buken_No);
                // BUKEN_NO is taken from the first row only and is not compared with the other
                // rows, which all go into the Structured table as given. An empty input makes
                // First() throw InvalidOperationException, so nothing is written.
                dataBaseAccess.SetParam("UdtMstMakerKakeRtB", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(mstMakerKakeRtB));

                //プロシージャ実行
                dataBaseAccess.ExecProcedure();

                //プロシージャの戻り値判定
                switch (dataBaseAccess.ReturnValue)
                {
                    // Only NORMAL marks the write as successful. Every other return value becomes
                    // ABNORMAL, and returnResponse then sends no data.
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_MAKER_KAKE_RT_B.NORMAL);
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_MAKER_KAKE_RT_B.ABNORMAL);
                        break;
                }
            }

            //処理結果返却
            this.returnResponse();
        }
    }
}
