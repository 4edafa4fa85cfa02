/*
 * Reads UdtMstYotosekoBugakariB rows for one BUKEN_NO, reads UdtMeishoTekiyoTree entries, and
 * writes a batch of UdtMstYotosekoBugakariB rows, each via one stored procedure on an accessor
 * from getDataBaseAccess. Each method follows the same order: bind, execute, and set a status from
 * db.ReturnValue inside the using block, then call returnResponse after disposal. Reads split
 * their outcome three ways (rows, no rows, non-normal return) and the write splits it two ways.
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
    public class K0E0_MstYotosekoBugakariB : KServiceBase, IK0E0_MstYotosekoBugakariB
    {
        /// <summary>
        /// 予図世幸負担額List取得
        /// </summary>
        /// <param name="buken_No">物件NO</param>
        /// <returns>指図世幸負担額List</returns>
        public IEnumerable<UdtMstYotosekoBugakariB> GetMstYotosekoBugakariBList(int? buken_No)
        {
            // This is declared outside the using block so it can be returned after the accessor is
            // disposed. A throw inside the block leaves no status set and skips returnResponse.
            IEnumerable<UdtMstYotosekoBugakariB> retMst;

            //DB通信開始
            using (var db = getDataBaseAccess(typeof (ReadMstMainteYotosekoBugakariBList).Name, "GetMstYotosekoBugakariBList"))
            {
                //パラメータ設定
                db.SetParam("BUKEN_NO", SqlDbType.Int, buken_No);
                
                //ストアド実行
                retMst = db.ExecProcedure<UdtMstYotosekoBugakariB>();

                //(返却結果 == 0 )ならば、DB取得成功
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // Only a normal return value gets here. For example, 0 rows gives
                    // SUCCESS_NO_DATA and 4 rows gives SUCCESS, both under
                    // K0E0_MST_YOTOSEKO_BUGAKARI_B.
                    if (retMst.Count() == 0)
                    {
                        //取得データ無し
                        setStatus(K0E0_MST_YOTOSEKO_BUGAKARI_B.SUCCESS_NO_DATA);
                    }
                    else
                    {
                        //取得データ有り
                        setStatus(K0E0_MST_YOTOSEKO_BUGAKARI_B.SUCCESS);
                    }
                }
                else
                {
                    //エラー発生
                    setStatus(K0E0_MST_YOTOSEKO_BUGAKARI_B.ERROR_DB);
                }
            }
            // The list is passed on even when ERROR_DB was set.
            return returnResponse(retMst);
        }
        
         /// <summary>
        /// 名称摘要ツリー情報List取得
        /// </summary>
        /// <param name="mstMeishoTekiyoKey">名称摘要パラメータ</param>
        /// <returns>名称摘要ツリー情報List</returns>
        public IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey)
        {
            // Passing null for mstMeishoTekiyoKey throws here, when MeishoTekiyoPrm is read to
            // build the structured parameter.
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
                    // This method reports under K0E0_GET_MEISHO_TEKIYO_TREE, not this class's
                    // status set.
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
            // The rows go to returnResponse after the accessor has been disposed.
            return returnResponse(retMst);
        }

        /// <summary>
        /// 予図世幸負担額書込
        /// </summary>
        /// <param name="mstYotosekoBugakariB">予図世幸負担額書込情報</param>
        public void WriteMstYotosekoBugakariB(IEnumerable<UdtMstYotosekoBugakariB> mstYotosekoBugakariB)
        {
            //DB通信開始
            using (
                var db = getDataBaseAccess(typeof (WriteMstMainteYotosekoBugakariB).Name, "WriteMstYotosekoBugakariB"))
            {
                // Only the first row supplies the BUKEN_NO parameter, and the other rows' BUKEN_NO
                // values are not compared. With an empty input, First throws
                // InvalidOperationException and no status is set.
                var buken_NO = mstYotosekoBugakariB.First().BUKEN_NO;
                
                //パラメータ設定
                db.SetParam("BUKEN_NO", SqlDbType.Int, buken_NO);
                // The full collection travels as a single table-valued parameter, so any number of
                // rows means one procedure call.
                db.SetParam("UdtMstYotosekoBugakariB", SqlDbType.Structured, mstYotosekoBugakariB.List2DataTable());

                //ストアド実行
                db.ExecProcedure();

                //(返却結果 == 0 )ならば、DB更新成功
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    //更新成功
                    setStatus(K0E0_MST_YOTOSEKO_BUGAKARI_B.SUCCESS);
                }
                else
                {
                    //エラー発生
                    setStatus(K0E0_MST_YOTOSEKO_BUGAKARI_B.ERROR_DB);
                }
            }
            // The write's result is conveyed only by the status chosen from the return value.
            returnResponse();
        }
    }
}
