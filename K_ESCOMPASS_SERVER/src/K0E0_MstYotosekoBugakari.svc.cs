/*
 * Reads UdtMstYotosekoBugakari rows for one SEDAI_NO, reads UdtMeishoTekiyoTree entries, and
 * writes a batch of UdtMstYotosekoBugakari rows, each through a single stored procedure call on an
 * accessor from getDataBaseAccess. Each method binds its parameters, executes, and turns
 * db.ReturnValue into a status via setStatus inside a using block. Only then, with the accessor
 * disposed, does it call returnResponse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 予図世幸負担額を処理するクラス。
    /// </summary>
    public class K0E0_MstYotosekoBugakari : KServiceBase, IK0E0_MstYotosekoBugakari
    {
        /// <summary>
        /// 予図世幸負担額List取得
        /// </summary>
        /// <param name="sedai_No">世代NO</param>
        /// <returns>指図世幸負担額List</returns>
        public IEnumerable<UdtMstYotosekoBugakari> GetMstYotosekoBugakariList(int? sedai_No)
        {
            // This is filled inside the using block and returned once the block ends. An exception
            // from the accessor skips both setStatus and returnResponse.
            IEnumerable<UdtMstYotosekoBugakari> retMst;

            //DB通信開始
            using (var db = getDataBaseAccess(typeof (ReadMstMainteYotosekoBugakariList).Name, "GetMstYotosekoBugakariList"))
            {
                //パラメータ設定
                db.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);
                
                //ストアド実行
                retMst = db.ExecProcedure<UdtMstYotosekoBugakari>();

                //(返却結果 == 0 )ならば、DB取得成功
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // This count is reached only when the return value is normal. For example, no
                    // rows gives SUCCESS_NO_DATA and one or more rows gives SUCCESS.
                    if (retMst.Count() == 0)
                    {
                        //取得データ無し
                        setStatus(K0E0_MST_YOTOSEKO_BUGAKARI.SUCCESS_NO_DATA);
                    }
                    else
                    {
                        //取得データ有り
                        setStatus(K0E0_MST_YOTOSEKO_BUGAKARI.SUCCESS);
                    }
                }
                else
                {
                    //エラー発生
                    setStatus(K0E0_MST_YOTOSEKO_BUGAKARI.ERROR_DB);
                }
            }
            // The rows are returned whatever status was set, even ERROR_DB.
            return returnResponse(retMst);
        }

        /// <summary>
        /// 名称摘要ツリー情報List取得
        /// </summary>
        /// <param name="mstMeishoTekiyoKey">名称摘要パラメータ</param>
        /// <returns>名称摘要ツリー情報List</returns>
        public IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey)
        {
            // The structured parameter is built from mstMeishoTekiyoKey.MeishoTekiyoPrm, so a null
            // mstMeishoTekiyoKey throws before anything is sent.
            IEnumerable<UdtMeishoTekiyoTree> retMst;

            //DB通信開始
            using (var db = getDataBaseAccess(typeof (ReadMstMainteMeishoTekiyoTree).Name, "GetMstMeishoTekiyoTree"))
            {
                //パラメータ設定
                db.SetParam("UdtMeishoTekiyoPrm", SqlDbType.Structured,
                    mstMeishoTekiyoKey.MeishoTekiyoPrm.List2DataTable());

                //ストアド実行
                retMst = db.ExecProcedure<UdtMeishoTekiyoTree>();

                //(返却結果 == 0 )ならば、DB取得成功
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // The status comes from K0E0_GET_MEISHO_TEKIYO_TREE rather than
                    // K0E0_MST_YOTOSEKO_BUGAKARI.
                    if (retMst.Count() == 0)
                    {
                        //取得データ無し
                        setStatus(K0E0_GET_MEISHO_TEKIYO_TREE.SUCCESS_NO_DATA);
                    }
                    else
                    {
                        //取得データ有り
                        setStatus(K0E0_GET_MEISHO_TEKIYO_TREE.SUCCESS);
                    }
                }
                else
                {
                    //エラー発生
                    setStatus(K0E0_GET_MEISHO_TEKIYO_TREE.ERROR_DB);
                }
            }
            // The accessor is already disposed when the list is passed on.
            return returnResponse(retMst);
        }

        /// <summary>
        /// 予図世幸負担額書込
        /// </summary>
        /// <param name="mstYotosekoBugakari">予図世幸負担額書込情報</param>
        public void WriteMstYotosekoBugakari(IEnumerable<UdtMstYotosekoBugakari> mstYotosekoBugakari)
        {
            //DB通信開始
            using (
                var db = getDataBaseAccess(typeof (WriteMstMainteYotosekoBugakari).Name, "WriteMstYotosekoBugakari"))
            {
                // buken_NO here holds the first row's SEDAI_NO, and it is bound as the SEDAI_NO
                // parameter. The later rows' SEDAI_NO values are not checked against it. An empty
                // input makes First throw InvalidOperationException before the procedure runs.
                var buken_NO = mstYotosekoBugakari.First().SEDAI_NO;
                
                //パラメータ設定
                db.SetParam("SEDAI_NO", SqlDbType.Int, buken_NO);
                // Every row, including the one read above, is sent in one table-valued parameter,
                // so the batch costs one procedure call regardless of size.
                db.SetParam("UdtMstYotosekoBugakari", SqlDbType.Structured, mstYotosekoBugakari.List2DataTable());

                //ストアド実行
                db.ExecProcedure();

                //(返却結果 == 0 )ならば、DB更新成功
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //更新成功
                    setStatus(K0E0_MST_YOTOSEKO_BUGAKARI.SUCCESS);
                }
                else
                {
                    //エラー発生
                    setStatus(K0E0_MST_YOTOSEKO_BUGAKARI.ERROR_DB);
                }
            }
            // There is no payload here, and the status set above is the only outcome reported.
            returnResponse();
        }
    }
}
