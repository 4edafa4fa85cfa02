/*
 * Provides two read-only service calls that take the same MeishoTekiyo search key and send its
 * MeishoTekiyoPrm list as a Structured (table-valued) parameter. Each call runs a different
 * procedure and reports through its own status group. Each opens its own connection, sets a status
 * from the procedure's return value and then passes the rows to returnResponse.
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
    /*　用　途　　　  ：　名称（代行）マスタを取得											*/
    /*　注　意　　　  ：　なし																				*/
    /************************************************************************/
    /// <summary>
    ///　名称（代行）マスタ
    /// 　[K0E0_MstMeishoTekiyo.svc.cs]
    /// 　@version 1.0.0
    /// </summary>
    public class K0E0_MstMeishoTekiyo : KServiceBase, IK0E0_MstMeishoTekiyo
    {
        /// <summary>
        /// 部材編集用名称マスタ一覧情報を返却
        /// </summary>
        /// <param name="mstMeishoTekiyoKey">名称摘要検索キー</param>
        /// <returns><see cref="UdtMstBuzaiMeisho"/></returns>
        public IEnumerable<UdtMstBuzaiMeisho> GetMstBuzaiMeishoList(WsMstMeishoTekiyoKey mstMeishoTekiyoKey)
        {
            // Declared before the using block so the rows are still in scope for the return after
            // the connection is disposed.
            IEnumerable<UdtMstBuzaiMeisho> buzaiMeisho;

            //using DB接続
            using (var dataBaseAccess = this.getDataBaseAccess(typeof(ReadMstMainteBuzaiMeishoList).Name, MethodBase.GetCurrentMethod().Name))
            {
                //パラメータ設定
                dataBaseAccess.SetParam("UdtMeishoTekiyoPrm", System.Data.SqlDbType.Structured
                                                                                                                         , DataObjectUtility.List2DataTable(mstMeishoTekiyoKey.MeishoTekiyoPrm));

                //プロシージャ実行
                buzaiMeisho = dataBaseAccess.ExecProcedure<UdtMstBuzaiMeisho>();

                //プロシージャの戻り値判定（例外処理）
                switch (dataBaseAccess.ReturnValue)
                {
                    // With NORMAL, an empty result is a warning (RECORD_NODATA) rather than a
                    // failure; any rows give NORMAL.
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (buzaiMeisho.Count() == 0)
                        {
                            //警告
                            this.setStatus(ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST.RECORD_NODATA);
                        }
                        else
                        {
                            //正常
                            this.setStatus(ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST.NORMAL);
                        }
                        break;

                    // Any other return value maps to ABNORMAL of the K0E0_GET_MST_MEISHO_LIST
                    // group. The rows read are still returned.
                    default:
                        //例外
                        this.setStatus(ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST.ABNORMAL);
                        break;
                }
            }

            //返却
            return this.returnResponse(buzaiMeisho);
        }

        /// <summary>
        /// 部材編集用摘要情報マスタ一覧情報を返却
        /// </summary>
        /// <param name="mstMeishoTekiyoKey">名称摘要検索キー</param>
        /// <returns><see cref="UdtMstBuzaiTekiyoInf"/></returns>
        public IEnumerable<UdtMstBuzaiTekiyoInf> GetMstBuzaiTekiyoInfoList(WsMstMeishoTekiyoKey mstMeishoTekiyoKey)
        {
            // Holds the rows outside the using block. The key is read the same way as in the list
            // call above, so a null key throws NullReferenceException before the procedure runs.
            IEnumerable<UdtMstBuzaiTekiyoInf> buzaiTekiyoInf;

            //using DB接続
            using (var dataBaseAccess = this.getDataBaseAccess(typeof(ReadMstMainteBuzaiTekiyoInfoList).Name, MethodBase.GetCurrentMethod().Name))
            {
                //パラメータ設定
                dataBaseAccess.SetParam("UdtMeishoTekiyoPrm", System.Data.SqlDbType.Structured
                                                                                                                         , DataObjectUtility.List2DataTable(mstMeishoTekiyoKey.MeishoTekiyoPrm));

                //プロシージャ実行
                buzaiTekiyoInf = dataBaseAccess.ExecProcedure<UdtMstBuzaiTekiyoInf>();

                //プロシージャの戻り値判定（例外処理）
                switch (dataBaseAccess.ReturnValue)
                {
                    // Zero rows under NORMAL gives RECORD_NODATA of the
                    // K0E0_GET_MST_TEKIYO_INFO_LIST group. This group is separate from the one the
                    // list call uses.
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (buzaiTekiyoInf.Count() == 0)
                        {
                            //警告
                            this.setStatus(ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST.RECORD_NODATA);
                        }
                        else
                        {
                            //正常
                            this.setStatus(ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST.NORMAL);
                        }
                        break;

                    // Any return value other than NORMAL sets ABNORMAL. returnResponse is still
                    // called with whatever was read.
                    default:
                        //例外
                        this.setStatus(ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST.ABNORMAL);
                        break;
                }
            }

            //返却
            return this.returnResponse(buzaiTekiyoInf);
        }
    }
}
