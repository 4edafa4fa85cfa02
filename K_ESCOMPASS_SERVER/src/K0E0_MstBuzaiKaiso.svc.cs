/*
 * Exposes the component hierarchy master as four service operations: two reads that return header
 * or detail rows, and two writes that send a whole list back. Each operation opens a
 * DataBaseAccess named after a procedure type, runs the procedure and maps its return value to a
 * status constant of that operation through setStatus. It then finishes with returnResponse. Reads
 * report SUCCESS only when the call succeeded and returned at least one row, NO_DATA for an empty
 * successful result, and ERROR otherwise. Writes report only SUCCESS or ERROR.
 */
namespace K_ESCOMPASS_SERVER
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using SYMETEC_SERVER_LIB.DataBase;
    using SYMETEC_COMMON_LIB.Utility;
    using K_ESCOMPASS_SERVER.Base;
    using SYMETEC_SERVER_LIB.Constant;

    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

    using K_ESCOMPASS_SERVER_LIB.Constant;

    using K_ESCOMPASS_COMMON_LIB.Constant;

    using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

    public class K0E0_MstBuzaiKaiso : KServiceBase, IK0E0_MstBuzaiKaiso
    {
        public IEnumerable<UdtMstBuzaiKaiso> GetMstBuzaiKaiso()
        {
            IEnumerable<UdtMstBuzaiKaiso> result = null;
            // typeof(...).Name gives the bare class name, here "ReadMstMainteBuzaiKaisoList". The
            // procedure is selected by that string, not by any member of the type.
            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadMstMainteBuzaiKaisoList).Name))
            {
                // result is assigned before the return value is checked, so on ERROR whatever
                // ExecProcedure produced is still handed to returnResponse.
                result = dba.ExecProcedure<UdtMstBuzaiKaiso>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Count() is reached only after a successful call, and zero rows is reported
                    // as NO_DATA rather than ERROR.
                    if (result.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO.NO_DATA);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO.SUCCESS);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO.ERROR);
                }
            }

            // This runs after the using block, so dba is already disposed when the response is
            // built from result and the status set inside the block.
            return this.returnResponse(result);
        }

        public IEnumerable<UdtMstBuzaiKaisoDetail> GetMstBuzaiKaisoDetail()
        {
            IEnumerable<UdtMstBuzaiKaisoDetail> result = null;
            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadMstMainteBuzaiKaisoDetailList).Name))
            {
                result = dba.ExecProcedure<UdtMstBuzaiKaisoDetail>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    if (result.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO_DETAIL.NO_DATA);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO_DETAIL.SUCCESS);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_GET_MST_BUZAI_KAISO_DETAIL.ERROR);
                }
            }

            return this.returnResponse(result);
        }

        public void WriteMstBuzaiKaiso(IEnumerable<UdtMstBuzaiKaiso> buzaiKaisoList)
        {
            using (DataBaseAccess dba = getDataBaseAccess(typeof(WriteMstMainteBuzaiKaisoList).Name))
            {
                // The whole list goes in as one Structured (table-valued) parameter.
                // List2DataTable turns each item into a DataTable row, so every row is written in
                // a single procedure call.
                dba.SetParam("UdtMstBuzaiKaiso", SqlDbType.Structured
                    , SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtMstBuzaiKaiso>(buzaiKaisoList));

                dba.ExecProcedure();
                // Only the procedure's return value decides the status. No row count is checked,
                // so an empty list reports SUCCESS whenever the procedure returns SUCCESS.
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    this.setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO.SUCCESS);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO.ERROR);
                }
            }

            this.returnResponse();
        }

        public void WriteMstBuzaiKaisoDetail(IEnumerable<UdtMstBuzaiKaisoDetail> buzaiKaisoDetailList)
        {
            using (DataBaseAccess dba = getDataBaseAccess(typeof(WriteMstMainteBuzaiKaisoDetailList).Name))
            {
                // This follows the same steps as WriteMstBuzaiKaiso, but with the detail list, its
                // own write procedure and its own status group.
                dba.SetParam("UdtMstBuzaiKaisoDetail", SqlDbType.Structured
                    , SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtMstBuzaiKaisoDetail>(buzaiKaisoDetailList));

                dba.ExecProcedure();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    this.setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO_DETAIL.SUCCESS);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO_DETAIL.ERROR);
                }
            }

            this.returnResponse();
        }
    }
}
