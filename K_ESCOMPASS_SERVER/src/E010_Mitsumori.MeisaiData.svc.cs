/*
 * Builds the detail data for one estimate breakdown, identified by a building number and a
 * breakdown number, and returns it through returnResponse after setStatus records OK or NG.
 * GetMeisaiData runs the base searches as parallel tasks, each wrapped in executeTransaction. It
 * then reads the parent breakdown, parent detail and parent expense lists. If asked, it also
 * merges filtered answer rows from selectMeisaiKaiData and adds the sub-estimate vendor and
 * grouping simulation lists. Each checked failure sets NG and returns a null response at once
 * instead of a partial result. GetMeisaiKaiData exposes the answer query alone, and
 * GetUchiwakeInitData builds four initial lists from one input list.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Linq;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using RETURN_VALUE = SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE;

namespace K_ESCOMPASS_SERVER
{
  public partial class E010_Mitsumori : KServiceBase, IE010_Mitsumori
  {
    #region WebServiceメソッド

    /// <summary>
    /// E010_明細情報作成 FcmUchiwakeClass.GetMeisaiData
    /// </summary>
    /// <param name="info">K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiSelect</param>
    /// <returns>K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiData</returns>
    public WsMeisaiData GetMeisaiData(WsMeisaiSelect info)
    {
      // The local and the meisaiData field point to the same new object, so values written through
      // either are seen by both, and the object returned at the end is the one held in the field.
      WsMeisaiData wsMeisai = meisaiData = new WsMeisaiData();
      int? taishoMototei = 1;  // 対象:ｺｰﾄﾞ歩下情報
      if (info.IsShtaMitsumoriGyosha == true)
        taishoMototei = 0;  // 対象:下見積業者情報

      // Tasks are created unstarted so the list can be built up conditionally first; the fixed
      // searches always run, while the cost and sign-item searches run only when their flags are
      // true.
      ArrayList aryTask = new ArrayList();
      aryTask.Add(new System.Threading.Tasks.Task<RETURN_VALUE>(() => executeTransaction(() => searchUchiwakeInfList(info.BukenNo, info.UchiwakeNo))));
      aryTask.Add(new System.Threading.Tasks.Task<RETURN_VALUE>(() => executeTransaction(() => searchUchiwakeDetailList(info.BukenNo, info.UchiwakeNo))));
      aryTask.Add(new System.Threading.Tasks.Task<RETURN_VALUE>(() => executeTransaction(() => searchMeisaiPbList(info.BukenNo, info.UchiwakeNo))));
      aryTask.Add(new System.Threading.Tasks.Task<RETURN_VALUE>(() => executeTransaction(() => searchMeisaiTekiyoList(info.BukenNo, info.UchiwakeNo))));

      if (info.IsGetMeisaiKohi == true)
        aryTask.Add(new System.Threading.Tasks.Task<RETURN_VALUE>(() => executeTransaction(() => searchMeisaiKohiList(info.BukenNo, info.UchiwakeNo))));

      if (info.IsGetMeisaiIshikimono == true)
        aryTask.Add(new System.Threading.Tasks.Task<RETURN_VALUE>(() => executeTransaction(() => searchMeisaiIshikimonoList(info.BukenNo, info.UchiwakeNo))));

      aryTask.Add(new System.Threading.Tasks.Task<RETURN_VALUE>(() => executeTransaction(() => searchHaitaBasho(info.BukenNo, info.UchiwakeNo))));

      // An ArrayList holds plain objects, so the tasks are copied into an array with an explicit
      // element type that Task.WaitAll and the loops below can use.
      System.Threading.Tasks.Task<RETURN_VALUE>[] aryTaskRet = (System.Threading.Tasks.Task<RETURN_VALUE>[])aryTask.ToArray(typeof(System.Threading.Tasks.Task<RETURN_VALUE>));

      // Starting every task here lets the searches run concurrently, each inside its own
      // executeTransaction call.
      foreach (System.Threading.Tasks.Task<RETURN_VALUE> task in aryTaskRet)
      {
        if (task != null)
          task.Start();
      }

      // Blocks until every search has finished; if a task threw, WaitAll raises an
      // AggregateException and the NG check below is never reached.
      System.Threading.Tasks.Task.WaitAll(aryTaskRet);

      // This is checked only after all tasks have ended, so a single NG result, for example from
      // the sign-item search, fails the whole request even when every other search succeeded.
      foreach (System.Threading.Tasks.Task<RETURN_VALUE> task in aryTaskRet)
      {
        if (task != null && task.Result == RETURN_VALUE.NG)
        {
          setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.NG);
          return returnResponse<WsMeisaiData>(null);
        }
      }

      // 親内訳情報リストの読込
      wsMeisai.OyaUchiwakeList = readUchiwakeInfList(info.BukenNo, info.UchiwakeNo, 0);
      // readUchiwakeInfList signals failure with null; an empty list is a valid result and only
      // skips the expense step below.
      if (wsMeisai.OyaUchiwakeList == null)
      {
        setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.NG);
        return returnResponse<WsMeisaiData>(null);
      }

      // 親内訳明細情報リストの読込
      wsMeisai.OyaUchiwakeDetailList = readUchiwakeDetailList(info.BukenNo, info.UchiwakeNo, 0);
      if (wsMeisai.OyaUchiwakeDetailList == null)
      {
        setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.NG);
        return returnResponse<WsMeisaiData>(null);
      }

      // The guard keeps First from throwing on an empty list; only the first parent entry's
      // OYA_UCHIWAKE_NO is used for the expense read.
      if (wsMeisai.OyaUchiwakeList.Count() > 0)
      {
        // 親内訳経費情報リストの読込
        wsMeisai.OyaUchiwakeKeihiList = readUchiwakeKeihiList(info.BukenNo, wsMeisai.OyaUchiwakeList.First().OYA_UCHIWAKE_NO, 0);
        if (wsMeisai.OyaUchiwakeKeihiList == null)
        {
          setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.NG);
          return returnResponse<WsMeisaiData>(null);
        }
        // Keeps only expense rows whose two display sequence values are both non-zero, so (1,2)
        // stays while (1,0) or (0,3) is dropped.
        wsMeisai.OyaUchiwakeKeihiList = wsMeisai.OyaUchiwakeKeihiList.Where(a => a.KEIHI_SUB_DISP_SEQ1 != 0 && a.KEIHI_SUB_DISP_SEQ2 != 0).ToList();
      }

      // 回答明細を先に読込む
      // 先に読込まないと、Status-MEISAI_NOが、回答明細取得するため、正常に取得できなくなる。。
      if (info.IsKaiMeisai == true && info.MeisaiNo != null)
      {
        WsMeisaiData wsMeisaiKai;
        // Runs only when answer details are requested and a MeisaiNo is given; its result is
        // filtered and appended to the lists already in wsMeisai rather than replacing them.
        wsMeisaiKai = selectMeisaiKaiData(info);
        if (wsMeisaiKai == null)
        {
          setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.NG);
          return returnResponse<WsMeisaiData>(null);
        }
        // An answer row is added only when both its display flag and its input flag are 1.
        UdtIOMeisaiInf[] meisaiInfList =
          (from p in wsMeisaiKai.MeisaiList
           where (p.MEISAI_KAI_DISP_FLG == 1 && p.MEISAI_INPUT_FLG == 1)
           select p)
          .ToArray<UdtIOMeisaiInf>();

        // This relies on MeisaiList being non-null at this point, because Concat throws
        // ArgumentNullException on a null source.
        wsMeisai.MeisaiList = wsMeisai.MeisaiList.Concat(meisaiInfList).ToArray();

        // Rows with sub group code 1 are always taken, and codes above 1 also need MEISAI_KAI_FLG
        // of 1. So a code 2 row with the flag 0 is dropped, and rows with codes below 1 are never
        // taken.
        UdtIOMeisaiDetail[] meisaiDetailList =
          (from p in wsMeisaiKai.MeisaiDetailList
           where ((int)p.MEISAI_SUB_GROUP_CODE == 1 || ((int)p.MEISAI_SUB_GROUP_CODE > 1 && p.MEISAI_KAI_FLG == 1))
           select p)
          .ToArray<UdtIOMeisaiDetail>();

        wsMeisai.MeisaiDetailList = wsMeisai.MeisaiDetailList.Concat(meisaiDetailList).ToArray();

        // Tekiyo rows need only the display flag, not the input flag used for the other lists.
        UdtIOMeisaiTekiyo[] meisaiTekiyoList =
          (from p in wsMeisaiKai.MeisaiTekiyoList
           where p.MEISAI_KAI_DISP_FLG == 1
           select p)
          .ToArray<UdtIOMeisaiTekiyo>();

        wsMeisai.MeisaiTekiyoList = wsMeisai.MeisaiTekiyoList.Concat(meisaiTekiyoList).ToArray();
        // The cost and sign-item answer rows are merged under the same flags that decided whether
        // their searches were started above.
        if (info.IsGetMeisaiKohi == true)
        {
          UdtIOKohiDetail[] kohiDetailList =
            (from p in wsMeisaiKai.KohiDetailList
             where (p.MEISAI_KAI_DISP_FLG == 1 && p.MEISAI_INPUT_FLG == 1)
             select p)
            .ToArray<UdtIOKohiDetail>();

          wsMeisai.KohiDetailList = wsMeisai.KohiDetailList.Concat(kohiDetailList).ToArray();
        }

        if (info.IsGetMeisaiIshikimono == true)
        {
          UdtIOIshikiDetail[] ishikiDetailList =
            (from p in wsMeisaiKai.IshikiDetailList
             where (p.MEISAI_KAI_DISP_FLG == 1 && p.MEISAI_INPUT_FLG == 1)
             select p)
            .ToArray<UdtIOIshikiDetail>();

          wsMeisai.IshikiDetailList = wsMeisai.IshikiDetailList.Concat(ishikiDetailList).ToArray();
        }
      }

      // Sub-estimate vendors are read only when requested; a null return fails the request, while
      // an empty list is kept as the result.
      if (info.IsShtaMitsumoriGyosha == true)
      {
        // 下見積取得
        wsMeisai.ShitaMitsumoriGyoshaList = readShitamitsumoriTorokuInf(info.BukenNo, info.UchiwakeNo);
        if (wsMeisai.ShitaMitsumoriGyoshaList == null)
        {
          setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.NG);
          return returnResponse<WsMeisaiData>(null);
        }
      }

      // Same pattern for the grouping simulation list: read only on request, and null means
      // failure.
      if (info.IsGetGroupSimulation == true)
      {
        // グループ化シミュレーション取得
        wsMeisai.GroupSimulationList = readGroupSimulationGamen(info.BukenNo, info.UchiwakeNo);
        if (wsMeisai.GroupSimulationList == null)
        {
          setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.NG);
          return returnResponse<WsMeisaiData>(null);
        }
      }

      // Reached only when every requested part was read without a null or NG result.
      setStatus(ServiceStatusConstant.E010_GET_MEISAI_DATA.OK);
      return returnResponse<WsMeisaiData>(wsMeisai);
    }

    /// <summary>
    /// 回答明細情報作成用
    /// </summary>
    /// <param name="info">K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiSelect</param>
    /// <returns>K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiData</returns>
    public WsMeisaiData GetMeisaiKaiData(WsMeisaiSelect info)
    {
      // Runs the same answer query that GetMeisaiData merges, but returns it unfiltered and
      // reports through its own status codes.
      WsMeisaiData wsMeisai;
      wsMeisai = selectMeisaiKaiData(info);
      if (wsMeisai == null)
      {
        setStatus(ServiceStatusConstant.E010_GET_MEISAI_KAI_DATA.NG);
        return returnResponse<WsMeisaiData>(null);
      }

      setStatus(ServiceStatusConstant.E010_GET_MEISAI_KAI_DATA.OK);
      return returnResponse<WsMeisaiData>(wsMeisai);
    }

    /// <summary>
    /// 初期値で作成した内訳情報リストの受け取り
    /// </summary>
    /// <param name="prm">WsUchiwakeInitPrm</param>
    /// <returns>WsUchiwakeInitRet</returns>
    public WsUchiwakeInitRet GetUchiwakeInitData(WsUchiwakeInitPrm prm)
    {
      // All four builders take the same prm.UchiwakeInfInitList; the first null result stops the
      // call, so the builders after it are not run.
      WsUchiwakeInitRet ret = new WsUchiwakeInitRet();

      ret.UchiwakeInfList = uchiwakeInfInitialList(prm.UchiwakeInfInitList);

      if (ret.UchiwakeInfList == null)
      {
        setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_INIT_DATA.NG);
        return returnResponse<WsUchiwakeInitRet>(null);
      }

      ret.UchiwakeDetailList = uchiwakeDetailInitialList(prm.UchiwakeInfInitList);

      if (ret.UchiwakeDetailList == null)
      {
        setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_INIT_DATA.NG);
        return returnResponse<WsUchiwakeInitRet>(null);
      }

      ret.UchiwakeKeihiList = uchiwakeKeihiInitialList(prm.UchiwakeInfInitList);

      if (ret.UchiwakeKeihiList == null)
      {
        setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_INIT_DATA.NG);
        return returnResponse<WsUchiwakeInitRet>(null);
      }

      ret.UchiwakeRomuList = uchiwakeRomuInitialList(prm.UchiwakeInfInitList);

      if (ret.UchiwakeRomuList == null)
      {
        setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_INIT_DATA.NG);
        return returnResponse<WsUchiwakeInitRet>(null);
      }

      setStatus(ServiceStatusConstant.E010_GET_UCHIWAKE_INIT_DATA.OK);
      return returnResponse<WsUchiwakeInitRet>(ret);
    }

    #endregion
  }
}
