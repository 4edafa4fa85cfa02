/*
 * Returns the generation list for a master classification and uses its status to tell an empty
 * result apart from a found one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Collections;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 世代コード、世代管理リスト取得
    /// </summary>
    public class Z010_Sedai : KServiceBase, IZ010_Sedai
    {
        public IEnumerable<UdtSedaiRet> GetSedaiList(int? masterKbn)
        {
            IEnumerable<UdtSedaiRet> result;
            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadSedaiList).Name))
            {
                // masterKbn is nullable, and a null value is handed to SetParam as it is.
                dba.SetParam("MASTER_KBN",
                             SqlDbType.Int, masterKbn);

                // Count() below walks this sequence to choose between NOT_FOUND and SUCCESS.
                result = dba.ExecProcedure<UdtSedaiRet>();

                SqlServerConstant.RETURN_VALUE returnValue = dba.ReturnValue;
                // There is no FAILURE branch: a NORMAL return with zero rows and any non-NORMAL
                // return both give NOT_FOUND, and only a NORMAL return with at least one row gives
                // SUCCESS.
                if (returnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
                {
                    // マスターIDに対する件数が0の場合、NOTFOUNDで返す。
                    if (result.Count() == 0)
                        setStatus(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.NOT_FOUND);
                    else
                        setStatus(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.SUCCESS);
                }
                else
                {
                    // 正常終了以外もNOTFOUNDで返す。
                    setStatus(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.NOT_FOUND);
                }
            }
            // The rows are returned even when the status is NOT_FOUND.
            return returnResponse(result);
        }
    }
}
