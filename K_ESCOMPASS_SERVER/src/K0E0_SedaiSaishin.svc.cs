/*
 * Fetches UdtSedaiRet rows for one MASTER_KBN through a single stored procedure call on an
 * accessor from getDataBaseAccess. It sets a status from the return value and row count inside a
 * using block, then passes the rows to returnResponse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 世代LISTを処理するクラス。
    /// </summary>
    public class K0E0_SedaiSaishin : KServiceBase, IK0E0_SedaiSaishin
    {
        /// <summary>
        /// 最新世代List取得
        /// </summary>
        /// <param name="masterKbn">マスタ区分</param>
        /// <returns>全て世代List</returns>
        public IEnumerable<UdtSedaiRet> GetSedaiListSaishin(int? masterKbn)
        {
            // The rows are assigned inside the using block and returned after it ends. If the
            // accessor throws, setStatus and returnResponse are both skipped.
            IEnumerable<UdtSedaiRet> retMst;

            //DB通信開始
            using (var db = getDataBaseAccess(typeof (ReadSedaiListSaishin).Name, "GetSedaiListSaishin"))
            {
                //パラメータ設定
                db.SetParam("MASTER_KBN", SqlDbType.Int, masterKbn);
                
                //ストアド実行
                retMst = db.ExecProcedure<UdtSedaiRet>();

                //(返却結果 == 0 )ならば、DB取得成功
                if (db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    if(retMst.Count() == 0)
                    {
                    //取得データ無し
                    setStatus(K0E0_GET_SEDAI_LIST_SAISHIN.ERROR_DB);
                    }
                    else
                    {
                    //取得データ有り
                    setStatus(K0E0_GET_SEDAI_LIST_SAISHIN.SUCCESS);
                    }

                }
                else
                {
                    //エラー発生
                    setStatus(K0E0_GET_SEDAI_LIST_SAISHIN.ERROR_DB);
                }
            }
            // retMst is handed on whichever status was set.
            return returnResponse(retMst);
        }
    }
}
