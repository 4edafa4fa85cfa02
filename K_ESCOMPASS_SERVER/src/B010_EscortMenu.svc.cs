/*
 * Serves the menu's database lookups: reading and recording case usage history, merging a case
 * record with its project record, and reading the last update date of shared system data. Each
 * method opens a database access named after a procedure type, runs it, compares ReturnValue with
 * NORMAL and records a status before answering. GetProjectBukenInf chains two private lookups, the
 * case first and then its project, and fails if either lookup yields no single row.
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

namespace K_ESCOMPASS_SERVER
{
  /// <summary>
  /// E-SCORT メニュー
  /// </summary>
  public partial class B010_EscortMenu : KServiceBase, IB010_EscortMenu
  {
    #region 案件利用履歴リストを取得

    /// <summary>
    /// 案件利用履歴リストを取得する
    /// </summary>
    /// <param name="count">取得件数</param>
    /// <returns>案件利用履歴リスト</returns>
    public IEnumerable<UdtBukenRirekiRet> GetBukenRireki(int? count)
    {
      IEnumerable<UdtBukenRirekiRet> bukenRirekiList = null;

      // The procedure name is taken from the type's name, so renaming that type changes which
      // procedure runs.
      using (var dba = getDataBaseAccess(typeof(ReadBukenRirekiList).Name, "GetBukenRireki"))
      {
        // No parameter is set, so count never reaches the procedure; the limit is applied in
        // memory afterwards.
        bukenRirekiList = dba.ExecProcedure<UdtBukenRirekiRet>();

        if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
        {
          setStatus(ServiceStatusConstant.B010_GET_BUKEN_RIREKI_RET.NORMAL);
        }
        else
        {
          setStatus(ServiceStatusConstant.B010_GET_BUKEN_RIREKI_RET.ERROR);
          // The cast fixes the generic type of returnResponse, since a bare null could not be
          // typed.
          return returnResponse((IEnumerable<UdtBukenRirekiRet>)null);
        }
      }

      // With 12 rows, count 5 returns the first 5 in procedure order, null returns all 12, and 0
      // or a negative count returns none.
      if (count.HasValue)
      {
        return returnResponse(bukenRirekiList.Take(count.Value));
      }
      return returnResponse(bukenRirekiList);
    }

    #endregion

    #region 案件利用履歴を設定する

    /// <summary>
    /// 案件利用履歴を設定する
    /// </summary>
    /// <param name="bukenNo">案件番号</param>
    public void SetBukenRireki(int? bukenNo)
    {
      using (var dba = getDataBaseAccess(typeof(WriteBukenRireki).Name, "SetBukenRireki"))
      {
        // A null bukenNo is passed to the procedure unchanged.
        dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);

        dba.ExecProcedure();

        if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
        {
          setStatus(ServiceStatusConstant.B010_SET_BUKEN_RIREKI.NORMAL);
        }
        else
        {
          setStatus(ServiceStatusConstant.B010_SET_BUKEN_RIREKI.ERROR);
        }
      }

      // Nothing is returned, so the status set above is the caller's only sign of success.
      returnResponse();
    }

    #endregion

    #region プロジェクト案件情報を取得

    /// <summary>
    /// プロジェクト案件情報を取得する
    /// </summary>
    /// <param name="bukenNo">案件番号</param>
    public UdtIOProjectBukenInf GetProjectBukenInf(int? bukenNo)
    {
      // Null here covers both a failed procedure and a result that is not exactly one row.
      var bukenInf = getBukenInf(bukenNo);
      if (bukenInf == null)
      {
        setStatus(ServiceStatusConstant.B010_GET_PROJECT_BUKEN_INF.ERROR);
        return returnResponse((UdtIOProjectBukenInf)null);
      }
      // OptionCode is fixed at 0 for this lookup.
      var pjBk = new WsSearchProjectBuken()
      {
        ProjectNo = bukenInf.PROJECT_NO,
        OptionCode = 0
      };

      var projInf = getProjectInf(pjBk);
      if (projInf == null)
      {
        setStatus(ServiceStatusConstant.B010_GET_PROJECT_BUKEN_INF.ERROR);
        return returnResponse((UdtIOProjectBukenInf)null);
      }

      // The new object starts from the case fields; the project fields below then overwrite their
      // counterparts, including PROJECT_NO.
      UdtIOProjectBukenInf addPrjBkInf = new UdtIOProjectBukenInf(bukenInf);

      addPrjBkInf.PROJECT_NO = projInf.PROJECT_NO;
      addPrjBkInf.OYA_PROJECT_NO = projInf.OYA_PROJECT_NO;
      addPrjBkInf.PROJECT_NM = projInf.PROJECT_NM;
      addPrjBkInf.PROJECTCODE_TXT = projInf.PROJECTCODE_TXT;
      // The project's PROJECT_COLOR is stored under the case type's COLOR field.
      addPrjBkInf.COLOR = projInf.PROJECT_COLOR;
      addPrjBkInf.OYA_BUKEN_FLG = projInf.OYA_BUKEN_FLG;

      setStatus(ServiceStatusConstant.B010_GET_PROJECT_BUKEN_INF.NORMAL);

      return returnResponse(addPrjBkInf);


    }

    /// <summary>
    /// 案件情報を取得
    /// </summary>
    /// <param name="bukenNo">案件番号を渡す</param>
    /// <returns>案件情報Type</returns>
    private UdtBukenInf getBukenInf(int? bukenNo)
    {
      using (var dba = getDataBaseAccess(typeof(ReadBukenInf).Name, "getBukenInf"))
      {
        dba.SetParam("BUKEN_NO", System.Data.SqlDbType.Int, bukenNo);

        var bukenInfList = dba.ExecProcedure<UdtBukenInf>();

        switch (dba.ReturnValue)
        {
          case SqlServerConstant.RETURN_VALUE.NORMAL:
            // Zero rows or two or more rows both fall through to null, exactly as an error return
            // does, so callers cannot tell the cases apart.
            if (bukenInfList.Count() == 1)
            {
              return bukenInfList.First();
            }
            break;
          default:
            break;
        }
      }
      return null;
    }

    /// <summary>
    /// プロジェクト情報を取得
    /// </summary>
    /// <param name="pjBk">プロジェクト案件検索条件を渡す</param>
    /// <returns>プロジェクト情報Type</returns>
    private UdtProjectInf getProjectInf(WsSearchProjectBuken pjBk)
    {
      using (var dba = getDataBaseAccess(typeof(ReadProjectInf).Name, "getProjectInf"))
      {
        dba.SetParam("PROJECT_NO", System.Data.SqlDbType.Int, pjBk.ProjectNo);
        dba.SetParam("OPTION_CD", System.Data.SqlDbType.Int, pjBk.OptionCode);

        var projInfList = dba.ExecProcedure<UdtProjectInf>();

        switch (dba.ReturnValue)
        {
          case SqlServerConstant.RETURN_VALUE.NORMAL:
            // Same exactly-one-row rule as getBukenInf: any other count gives null.
            if (projInfList.Count() == 1)
            {
              return projInfList.First();
            }
            break;
          default:
            break;
        }
      }
      return null;
    }

    #endregion

    #region システム共通基本情報（最終更新日）を取得する

    /// <summary>
    /// システム共通基本情報（最終更新日）を取得する
    /// </summary>
    /// <returns>最終更新日</returns>
    public DateTime? GetLastUpdateSystemCommon()
    {
      DateTime? dt;

      using (var dba = getDataBaseAccess(typeof(ReadLastUpdateSystemCommon).Name, "GetLastUpdateSystemCommon"))
      {
        var udtMstSymetecInfoList = dba.ExecProcedure<UdtMstSedai>();

        switch (dba.ReturnValue)
        {
          case SqlServerConstant.RETURN_VALUE.NORMAL:

            // An empty result with a NORMAL return is treated as an error.
            if (!udtMstSymetecInfoList.Any())
            {
              setStatus(ServiceStatusConstant.B010_GET_SYS_COMMON_DATE.ERROR);
              // Both error paths return null directly rather than through returnResponse.
              return null;
            }
            break;

          default:
            setStatus(ServiceStatusConstant.B010_GET_SYS_COMMON_DATE.ERROR);
            return null;
        }
        // Only the first row is read; its UPDATE_DT may itself be null.
        dt = udtMstSymetecInfoList.FirstOrDefault()?.UPDATE_DT;
      }
      setStatus(ServiceStatusConstant.B010_GET_SYS_COMMON_DATE.NORMAL);
      return returnResponse(dt);
    }
    #endregion

  }
}
