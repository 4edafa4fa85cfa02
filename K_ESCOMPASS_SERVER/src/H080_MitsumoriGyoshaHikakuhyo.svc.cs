/*
 * Reads rows for one UdtKeyBukenUchiwakePrm key by running a stored procedure through the access
 * object returned by getDataBaseAccess. readShitamitsumoriTorikomiList sends the whole key as a
 * one-row table-valued parameter. readMeisaiInfList sends only BUKEN_NO and UCHIWAKE_NO as
 * scalars, plus two fixed values. Both methods map the procedure's return value to the NORMAL or
 * ERROR status of H080_MITSUMORI_GYOSHA_HIKAKUHYO and return null rows on error.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using System.Collections.Generic;
using System.Data;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積業者比較表クラス
    /// </summary>
    public class H080_MitsumoriGyoshaHikakuhyo : KServiceBase, IH080_MitsumoriGyoshaHikakuhyo
    {
        /// <summary>
        /// 下見価格一覧取込取得
        /// </summary>
        /// <param name="bukenUchiwakePrm"></param>
        /// <returns></returns>
        public IEnumerable<UdtIOMeisaiDetail> readShitamitsumoriTorikomiList(UdtKeyBukenUchiwakePrm bukenUchiwakePrm)
        {
            // Every path that reaches the return overwrites this empty list, so the empty list
            // itself is never returned.
            IEnumerable<UdtIOMeisaiDetail> retTable = new List<UdtIOMeisaiDetail>();

            using (var da = getDataBaseAccess(
                                typeof(ReadShitamitsumoriTorikomiList).Name,
                                "readShitamitsumoriTorikomiList",
                                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\H080_MitsumoriGyoshaHikakuhyo.svc.cs"))
            {
                // The single key is wrapped in a one-element list so List2DataTable can turn it
                // into a one-row table for the Structured (table-valued) parameter.
                var bukenUchiwakePrms = new List<UdtKeyBukenUchiwakePrm>();
                bukenUchiwakePrms.Add(bukenUchiwakePrm);
                da.SetParam("UdtKeyBukenUchiwakePrm", System.Data.SqlDbType.Structured, DataObjectUtility.List2DataTable(bukenUchiwakePrms));

                retTable = da.ExecProcedure<UdtIOMeisaiDetail>();
                // Only RETURN_VALUE.NORMAL counts as success; any other return value takes the
                // ERROR branch.
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    setStatus(
                        K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H080_MITSUMORI_GYOSHA_HIKAKUHYO.NORMAL);
                else
                {
                    setStatus(
                        K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H080_MITSUMORI_GYOSHA_HIKAKUHYO.ERROR);
                    // On error, the rows ExecProcedure returned are discarded, so the caller gets
                    // null rather than a partial list.
                    retTable = null;
                }
            }
                                    
            // This is called after the using block, so the status is already set and the access
            // object has been disposed.
            return returnResponse<IEnumerable<UdtIOMeisaiDetail>>(retTable);
        }

        /// <summary>
        /// 見積業者比較計算情報一覧取得
        /// </summary>
        /// <param name="bukenUchiwakePrm"></param>
        /// <returns></returns>
        public IEnumerable<UdtIOMeisaiInf> readMeisaiInfList(UdtKeyBukenUchiwakePrm bukenUchiwakePrm)
        {
            IEnumerable<UdtIOMeisaiInf> retTable = new List<UdtIOMeisaiInf>();

            using (var da = getDataBaseAccess(
                                typeof(ReadMeisaiInfListByKaisoNo).Name,
                                "readMeisaiInfList",
                                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\H080_MitsumoriGyoshaHikakuhyo.svc.cs"))
            {
                // The key's other fields are not sent; BUKEN_NO goes as Int and UCHIWAKE_NO as
                // BigInt.
                da.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenUchiwakePrm.BUKEN_NO);
                da.SetParam("UCHIWAKE_NO", System.Data.SqlDbType.BigInt, bukenUchiwakePrm.UCHIWAKE_NO);
                // MEISAI_NO is always null and KAISO_KBN is always 2, whatever the argument holds.
                da.SetParam("MEISAI_NO", System.Data.SqlDbType.BigInt, null);
                da.SetParam("KAISO_KBN", System.Data.SqlDbType.BigInt, 2);

                retTable = da.ExecProcedure<UdtIOMeisaiInf>();
                if (da.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                    setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H080_MITSUMORI_GYOSHA_HIKAKUHYO.NORMAL);
                else
                {
                    setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H080_MITSUMORI_GYOSHA_HIKAKUHYO.ERROR);
                    retTable = null;
                }
            }

            return returnResponse<IEnumerable<UdtIOMeisaiInf>>(retTable);
        }
    }
}
