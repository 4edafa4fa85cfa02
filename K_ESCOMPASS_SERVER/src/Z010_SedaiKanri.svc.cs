/*
 * Serves the sedai kanri list by running the ReadSedaiKanriList procedure through the KServiceBase
 * data access. It maps the procedure outcome to a status code and wraps the rows with
 * returnResponse.
 */
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    public class Z010_SedaiKanri: KServiceBase, IZ010_SedaiKanri
    {
        public IEnumerable<UdtSedaiKanriRet> GetSedaiKanriList(int? masterKbn)
        {
            IEnumerable<UdtSedaiKanriRet> result;

            using (var access = getDataBaseAccess(typeof(ReadSedaiKanriList).Name, nameof(this.GetSedaiKanriList)))
            {
                // masterKbn may be null; it is passed straight to SetParam as an Int parameter
                // named MASTER_KBN.
                access.SetParam("MASTER_KBN", System.Data.SqlDbType.Int, masterKbn);

                result = access.ExecProcedure<UdtSedaiKanriRet>();

                // There are three outcomes. A normal return with no rows gets the IS_NULL status,
                // a normal return with rows gets the success status, and any other return value
                // gets the ERROR status; the result is returned in every case.
                if (access.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALLY)
                {
                    if (result.Count() == 0)
                    {
                        setStatus(ServiceStatusConstant.Z010_GET_SEDAI_KANRI_LIST.GET_SEDAI_KANRI_LIST_IS_NULL);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.Z010_GET_SEDAI_KANRI_LIST.GET_SEDAI_KANRI_LIST);
                    }
                }
                else
                {
                    setStatus(ServiceStatusConstant.Z010_GET_SEDAI_KANRI_LIST.GET_SEDAI_KANRI_LIST_ERROR);
                }

                return returnResponse(result);
            }
        }
    }
}
