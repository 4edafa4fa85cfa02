/*
 * Answers shared lookups: the user master list, a project in two record shapes, and a case record
 * read from a procedure whose name is chosen at call time. The lookups open a database access by
 * procedure type name, set parameters, check ReturnValue and set a status before returning through
 * returnResponse. The two project lookups require exactly one row and share the same status codes.
 * The case read goes through execProc, which does not check the return value, so failure shows
 * only as an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_COLLECTION_COMMON_LIB.DataObject.UserDataType.COMPASS.Revision2_0_1;

namespace K_ESCOMPASS_SERVER
{
  /// <summary>
  /// K.鏡 共通
  /// </summary>
  public partial class C000_Common : KServiceBase, IC000_Common
  {
    #region ユーザーマスタ取得

    /// <summary>
    /// ユーザーマスタ取得
    /// </summary>
    /// <returns>ユーザーマスタ情報リスト</returns>
    public IEnumerable<UdtReadUserListRet> GetUserMstList()
    {
      IEnumerable<UdtReadUserListRet> userMstList;
      using (var dba = getDataBaseAccess(typeof(ReadUserMstList).Name, "GetUserMstList"))
      {
        userMstList = dba.ExecProcedure<UdtReadUserListRet>();
        switch (dba.ReturnValue)
        {
          case SqlServerConstant.RETURN_VALUE.NORMAL:
            // An empty list counts as an error, yet the list is still returned below.
            if (userMstList.Count()==0)
            {
              setStatus(ServiceStatusConstant.C000_GET_USERMST_LIST.ERROR);
            }
            else
            {
              setStatus(ServiceStatusConstant.C000_GET_USERMST_LIST.NORMAL);
            }
            break;

          default:
            setStatus(ServiceStatusConstant.C000_GET_USERMST_LIST.ERROR);
            break;
        }
      }
      // The list from ExecProcedure is returned whatever status was set, so callers must check the
      // status rather than test for null.
      return returnResponse(userMstList);
    }
    #endregion

    #region プロジェクト情報取得
    /// <summary>
    /// プロジェクト情報取得
    /// </summary>
    public UdtProjectInf GetProjectInf(WsSearchProjectBuken pjBk)
    {
      using (var dba = getDataBaseAccess(typeof(ReadProjectInf).Name, "GetProjectInf"))
      {
        dba.SetParam("PROJECT_NO", System.Data.SqlDbType.Int, pjBk.ProjectNo);
        dba.SetParam("OPTION_CD", System.Data.SqlDbType.Int, pjBk.OptionCode);
        var mstProject = dba.ExecProcedure<UdtProjectInf>();
        switch (dba.ReturnValue)
        {
          case SqlServerConstant.RETURN_VALUE.NORMAL:
            // With 0 or 2 rows the status is ERROR and null is returned; only 1 row succeeds.
            if (mstProject.Count() == 1)
            {
              setStatus(ServiceStatusConstant.C000_GET_PROJECT_INF.NORMAL);
            }
            else
            {
              setStatus(ServiceStatusConstant.C000_GET_PROJECT_INF.ERROR);
              return returnResponse((UdtProjectInf)null);
            }
            break;
          default:
            setStatus(ServiceStatusConstant.C000_GET_PROJECT_INF.ERROR);
            return returnResponse((UdtProjectInf)null);
        }
        // First is reached only after the count check confirmed exactly one row.
        return returnResponse(mstProject.First());
      }
    }
    #endregion


    #region プロジェクト情報取得
    /// <summary>
    /// プロジェクトFJT情報取得
    /// </summary>
    public UdtProjectDALRIVOInf GetProjectDALRIVOInf(WsSearchProjectBuken pjBk)
    {
      // Same flow as GetProjectInf against a different procedure and record type; both report with
      // the C000_GET_PROJECT_INF codes.
      using (var dba = getDataBaseAccess(typeof(ReadProjectDALRIVOInf).Name, "GetProjectDALRIVOInf"))
      {
        dba.SetParam("PROJECT_NO", System.Data.SqlDbType.Int, pjBk.ProjectNo);
        dba.SetParam("OPTION_CD", System.Data.SqlDbType.Int, pjBk.OptionCode);
        var mstDALRIVOProject = dba.ExecProcedure<UdtProjectDALRIVOInf>();
        switch (dba.ReturnValue)
        {
          case SqlServerConstant.RETURN_VALUE.NORMAL:
            if (mstDALRIVOProject.Count() == 1)
            {
              setStatus(ServiceStatusConstant.C000_GET_PROJECT_INF.NORMAL);
            }
            else
            {
              setStatus(ServiceStatusConstant.C000_GET_PROJECT_INF.ERROR);
              return returnResponse((UdtProjectDALRIVOInf)null);
            }
            break;
          default:
            setStatus(ServiceStatusConstant.C000_GET_PROJECT_INF.ERROR);
            return returnResponse((UdtProjectDALRIVOInf)null);
        }
        return returnResponse(mstDALRIVOProject.First());
      }
    }
    #endregion

    #region 衝突情報系

    /// <summary>
    /// Runs any procedure named by proName with the company ID and case number. Any exception is
    /// passed on to the caller.
    /// </summary>
    private IEnumerable<Type> execProc<Type>(int? bukenNo, string proName)where Type : SYMETEC_COMMON_LIB.DataObject.Base.KUserDataTypeBase, new()
    {
      IEnumerable<Type> collisionInfList = null;
      try
      {

        using (var dba = getDataBaseAccess(proName, "execProc"))
        {
          // comId is sent as VarChar, while the case number is sent as Int.
          dba.SetParam("KAISHA_ID", System.Data.SqlDbType.VarChar, comId);
          dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);

          // LOGIN_ID and UPDATE_PG are removed so that neither is passed to this procedure.
          dba.RemoveParam("LOGIN_ID");
          dba.RemoveParam("UPDATE_PG");

          // ReturnValue is never checked, so a non-NORMAL return still yields whatever rows came
          // back.
          collisionInfList = dba.ExecProcedure<Type>();
        }
      }
      catch (Exception)
      {
        // A bare throw rethrows with the original stack trace.
        throw;
      }

      return collisionInfList;
    }      

    /// <summary>
    /// Reads one case's record into a new collection object via execProc and reports success unless
    /// an exception is thrown.
    /// </summary>
    public WsCPCollection ReadCollectionBukenRecords(int? bukenNo)
    {
      // Built up front so a non-null object is returned even on failure, with BukenInf left unset.
      WsCPCollection condRet = new WsCPCollection();

      try
      {
        // An exception from execProc reaches the catch below and sets ERROR. The procedure's
        // return value is not checked here.
        condRet.BukenInf = execProc<K_COLLECTION_COMMON_LIB.DataObject.UserDataType.COMPASS.Revision2_0_1.UdtBukenInf>(bukenNo, typeof(CollectionReadBukenInf).Name);

        //正常終了
        setStatus(ServiceStatusConstant.C130_SYSTEM_MST_EXPORT.NORMAL);
      }
      catch (Exception)
      {
        setStatus(ServiceStatusConstant.C130_SYSTEM_MST_EXPORT.ERROR);
      }

      // Returned on both success and failure paths.
      return returnResponse(condRet);
    }
    #endregion
  }
}
