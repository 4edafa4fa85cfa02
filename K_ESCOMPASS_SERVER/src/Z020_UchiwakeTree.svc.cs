/*
 * Serves the uchiwake tree for one buken by running ReadUchiwakeTree with the BukenNo from a
 * WsUchiwakeSelect. It sets a status from the procedure's return value and returns the rows
 * through returnResponse.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    public class Z020_UchiwakeTree: KServiceBase, IZ020_UchiwakeTree
    {
        public IEnumerable<UdtReadUchiwakeTreeRet> GetUchiwakeTree(WsUchiwakeSelect uchiwakeSelect)
        {
            IEnumerable<UdtReadUchiwakeTreeRet> result;
            using (var access = getDataBaseAccess(typeof(ReadUchiwakeTree).Name, nameof(this.GetUchiwakeTree)))
            {
                // uchiwakeSelect is dereferenced directly, so a null argument throws before the
                // procedure runs.
                access.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, uchiwakeSelect.BukenNo);

                result = access.ExecProcedure<UdtReadUchiwakeTreeRet>();

                // There is no row-count check here. A normal return sets the success status even
                // when the tree is empty, and only a non-normal return value sets the ERROR
                // status.
                if (access.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMALLY)
                {
                    setStatus(ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST.GET_UCHIWAKE_TREE_LIST);
                }
                else
                {
                    setStatus(ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST.GET_UCHIWAKE_TREE_LIST_ERROR);
                }

                return returnResponse(result);
            }
            
        }

    }
}
