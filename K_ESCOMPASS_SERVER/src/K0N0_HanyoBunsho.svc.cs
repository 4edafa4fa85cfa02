/*
 * Exposes service operations that read and write general document records through stored
 * procedures. Both read operations share one private helper, which runs the read procedure,
 * filters by a kind code or passes none, and sets a success or failure status from the procedure's
 * return value. The update operation does the same with the write procedure. Each public operation
 * sets its status before calling returnResponse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;

using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_SERVER_LIB.Constant;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER {
  public class K0N0_HanyoBunsho : KServiceBase, IK0N0_HanyoBunsho {

    public IEnumerable<UdtHanyoBunshoRet> GetHanyoBunshoAll() {
      // A null kind code is passed, unlike GetHanyoBunsho, which passes the caller's code.
      var obj = getHanyoBunsho(null);
      return returnResponse(obj);
    }
    public IEnumerable<UdtHanyoBunshoRet> GetHanyoBunsho(Int32 kbn) {
      var obj = getHanyoBunsho(kbn);
      return returnResponse(obj);
    }

    private IEnumerable<UdtHanyoBunshoRet> getHanyoBunsho(Int32? kbn) {
      IEnumerable<UdtHanyoBunshoRet> retObj;

      using (var dba = getDataBaseAccess(typeof(Procedure.ReadHanyoBunsho).Name)) {
        // Casting to Object boxes the nullable, so a null kbn becomes a null parameter value.
        dba.SetParam("BUNSHO_SHUBETSU_KBN", SqlDbType.Int, (Object)kbn);

        retObj = dba.ExecProcedure<UdtHanyoBunshoRet>();

        if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
          setStatus(ServiceStatusConstant.K0N0_GET_HANYO_BUNSHO.SUCCESS);
        } else {
          setStatus(ServiceStatusConstant.K0N0_GET_HANYO_BUNSHO.FAILED);
        }
      }

      return retObj;
    }



    public void UpdateHanyoBunsho(IEnumerable<UdtHanyoBunshoRet> updateData) {

      using (var dba = getDataBaseAccess(typeof(Procedure.WriteHanyoBunsho).Name)) {
        // All rows go as one table-valued parameter named after the row type, in a single call.
        dba.SetParam(nameof(UdtHanyoBunshoRet), SqlDbType.Structured, DataObjectUtility.List2DataTable(updateData));

        dba.ExecProcedure();

        if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL) {
          setStatus(ServiceStatusConstant.K0N0_UPD_HANYO_BUNSHO.SUCCESS);
        } else {
          setStatus(ServiceStatusConstant.K0N0_UPD_HANYO_BUNSHO.FAILED);
        }
      }

      returnResponse();
    }
  }
}
