/*
 * Serves sedai kanri rows for one SHITEN_CD and MITSUMORIKI_KBN pair by running
 * ReadShitenMitsumorikiSedaiKanri with both values taken from a UdtBukenInf. It then sets a status
 * from the return value and row count and returns the rows via returnResponse.
 */
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.Constant;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_SERVER
{
    public class Z010_ShitenMitsumoriSedai: KServiceBase, IZ010_ShitenMitsumoriSedai
    {
        public IEnumerable<UdtSedaiKanriRet> GetShitenMitsumorikiSedaiKanri(UdtBukenInf bukenInf)
        {
            IEnumerable<UdtSedaiKanriRet> result;

            using (var access = getDataBaseAccess(typeof(ReadShitenMitsumorikiSedaiKanri).Name, nameof(this.GetShitenMitsumorikiSedaiKanri)))
            {
                // bukenInf is dereferenced directly, so a null argument throws before any
                // procedure call. SHITEN_CD goes in as a Char parameter and MITSUMORIKI_KBN as an
                // Int.
                access.SetParam("SHITEN_CD", System.Data.SqlDbType.Char, bukenInf.SHITEN_CD);
                access.SetParam("MITSUMORIKI_KBN", System.Data.SqlDbType.Int, bukenInf.MITSUMORIKI_KBN);

                result = access.ExecProcedure<UdtSedaiKanriRet>();

                if (access.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALLY)
                {
                    if (result.Count() == 0)
                    {
                        setStatus(ServiceStatusConstant.C030_GET_BUKEN_INF.GET_BUKEN_INF_IS_NULL);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.C030_GET_BUKEN_INF.GET_BUKEN_INF);
                    }
                }
                else
                {
                    setStatus(ServiceStatusConstant.C030_GET_BUKEN_INF.GET_BUKEN_INF_ERROR);
                }
            }

            // Unlike the sibling services, the response is built after the using block has
            // disposed the access object, from the result captured inside that block.
            return returnResponse(result);


        }
    }
}
