/*
 * Serves the shiten list by running the ReadShitenList procedure with no parameters. It sets a
 * status from the procedure's return value and row count, then returns the rows through
 * returnResponse.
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
    public class Z010_Shiten: KServiceBase, IZ010_Shiten
    {
        public IEnumerable<UdtReadShitenListRet> GetShitenList()
        {
            IEnumerable<UdtReadShitenListRet> result;

            using (var access = getDataBaseAccess(typeof(ReadShitenList).Name, nameof(this.GetShitenList)))
            {
                result = access.ExecProcedure<UdtReadShitenListRet>();

                // An empty result on a normal return gets its own IS_NULL status rather than an
                // error, so a caller can tell an empty list from a failed call.
                if (access.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALLY)
                {
                    if (result.Count() == 0)
                    {
                        setStatus(ServiceStatusConstant.Z010_GET_SHITEN_LIST.GET_SHITEN_LIST_IS_NULL);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.Z010_GET_SHITEN_LIST.GET_SHITEN_LIST);
                    }
                }
                else
                {
                    setStatus(ServiceStatusConstant.Z010_GET_SHITEN_LIST.GET_SHITEN_LIST_ERROR);
                }

                return returnResponse(result);
            }
        }
    }
}
