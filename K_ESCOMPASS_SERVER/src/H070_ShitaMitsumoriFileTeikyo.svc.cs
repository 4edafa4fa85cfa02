/*
 * Serves sub-estimate data for one property (BUKEN_NO) through stored procedures. Most methods
 * follow one pattern: open an access object with getDataBaseAccess, set parameters (tree lists are
 * sent as table-valued parameters through List2DataTable), run the procedure, set a service status
 * and return through base.returnResponse. MergeKaiHantei and UpdateUchiwake change rows in the
 * request tree: the first sets flags, and the second writes the status changes it finds.
 * GetKamokubetsuMeisaiTree runs two reads in parallel. Both fill separate properties of one shared
 * result object, and the grand totals are computed only after both have finished.
 */
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.Linq;
using SYMETEC_SERVER_LIB.Constant;
using System.Threading.Tasks;
using System.Data;

namespace K_ESCOMPASS_SERVER
{
 public class H070_ShitaMitsumoriFileTeikyo : KServiceBase, IH070_ShitaMitsumoriFileTeikyo
 {
  /// <summary>
  /// Sends the property number, the breakdown tree and MOTO_TEI_KBN to the read procedure. retList
  /// is assigned before the return value is checked, so the rows are passed to returnResponse
  /// whether the status is NORMAL or FAILED.
  /// </summary>
  public IEnumerable<UdtIOShitaMitsumori> ReadShitaMitsumori(VmShitaMitumoriFileSearchInf shitaMitumoriTeikyoInf)
  {
   IEnumerable<UdtIOShitaMitsumori> retList = new List<UdtIOShitaMitsumori>();

   using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadShitaMitsumori).Name, "ReadShitaMitsumori"))
   {
    dba.SetParam("BUKEN_NO", SqlDbType.Int, shitaMitumoriTeikyoInf.bukenNo);
    dba.SetParam("UdtReadUchiwakeTreeRet", SqlDbType.Structured, shitaMitumoriTeikyoInf.uchiwakeTree.List2DataTable());
    dba.SetParam("MOTO_TEI_KBN", SqlDbType.Int, shitaMitumoriTeikyoInf.motoTeiKbn);

    retList = dba.ExecProcedure<UdtIOShitaMitsumori>();

    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
    {
     this.setStatus(ServiceStatusConstant.H070_SHITAMITSUMORI_FILE_TEIKYO.NORMAL);
    }
    else
    {
     this.setStatus(ServiceStatusConstant.H070_SHITAMITSUMORI_FILE_TEIKYO.FAILED);
    }
   }

   return base.returnResponse(retList);
  }

  /// <summary>
  /// Same flow as ReadShitaMitsumori, but it sends KamokubetsuTree under a different table
  /// parameter name and reports under the per-subject status constants.
  /// </summary>
  public IEnumerable<UdtIOKamokubetsuShitaMitsumori> ReadKamokubetsuShitaMitsumori(VmShitaMitumoriFileSearchInf shitaMitumoriTeikyoInf)
  {
   IEnumerable<UdtIOKamokubetsuShitaMitsumori> retList = new List<UdtIOKamokubetsuShitaMitsumori>();

   using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadKamokubetsuShitaMitsumori).Name, "ReadKamokubetsuShitaMitsumori"))
   {
    dba.SetParam("BUKEN_NO", SqlDbType.Int, shitaMitumoriTeikyoInf.bukenNo);
    dba.SetParam("UdtKamokubetsuMeisaiTreeRet", SqlDbType.Structured, shitaMitumoriTeikyoInf.KamokubetsuTree.List2DataTable());
    dba.SetParam("MOTO_TEI_KBN", SqlDbType.Int, shitaMitumoriTeikyoInf.motoTeiKbn);

    retList = dba.ExecProcedure<UdtIOKamokubetsuShitaMitsumori>();

    if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
    {
     this.setStatus(ServiceStatusConstant.H070_KAMOKUBETSU_SHITAMITSUMORI_FILE_TEIKYO.NORMAL);
    }
    else
    {
     this.setStatus(ServiceStatusConstant.H070_KAMOKUBETSU_SHITAMITSUMORI_FILE_TEIKYO.FAILED);
    }
   }

   return base.returnResponse(retList);
  }

  /// <summary>
  /// Calls the check procedure once per tree node and copies the returned KAIHANTEI_FLG into that
  /// node's KARAGYO_FLG. It then returns the request's own list, modified in place. On the first
  /// non-normal return value the loop stops and null is returned, but nodes handled before the
  /// failure keep their changed values.
  /// </summary>
  public IEnumerable<UdtReadUchiwakeTreeRet> MergeKaiHantei(WsMitsumoriTree request)
  {
   bool flag = true;
   using (var dba = this.getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.CheckUchiwakeMeisaiKaiHantei).Name, "MergeKaiHantei"))
   {
    IEnumerable<UdtUchiwakemeisaiKaiJugde> kaiHanteiList = null;
    var args = new List<UdtUchiwakemeisaiKaiJugde>();

    // One parameter object is reused for every node. args holds only this reference, so each table
    // built from it has exactly one row carrying the current node's BUKEN_NO and UCHIWAKE_NO.
    var param = new UdtUchiwakemeisaiKaiJugde();
    args.Add(param);

    foreach (var item in request.UchiwakeTreeList)
    {
     param.BUKEN_NO = item.BUKEN_NO;
     param.UCHIWAKE_NO = item.UCHIWAKE_NO;

     // The table is rebuilt on each pass because param's fields change with every node.
     dba.SetParam("UdtUchiwakemeisaiKaiJugde", SqlDbType.Structured, args.List2DataTable());

     kaiHanteiList = dba.ExecProcedure<UdtUchiwakemeisaiKaiJugde>();

     if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
     {
      flag = false;
      break;
     }

     // Only the first row the procedure returns is used for the node's flag.
     item.KARAGYO_FLG = kaiHanteiList.FirstOrDefault().KAIHANTEI_FLG;
     item.UCHIWAKE_NO_PATH = null;
    }
   }

   if (flag)
   {
    this.setStatus(ServiceStatusConstant.H070_GET_KAI_HANTEI.NORMAL);
    return base.returnResponse(request.UchiwakeTreeList);
   }
   else
   {
    this.setStatus(ServiceStatusConstant.H070_GET_KAI_HANTEI.FAILED);
    return base.returnResponse((IEnumerable<UdtReadUchiwakeTreeRet>)null);
   }
  }

  /// <summary>
  /// Takes BUKEN_NO from the first tree node, so the list must not be empty and all nodes are
  /// treated as one property. It reads the stored breakdown rows for that property and collects
  /// those whose STATUS_KBN differs from the request. Only those rows are written back, through the
  /// general write procedure.
  /// </summary>
  public void UpdateUchiwake(WsMitsumoriTree request)
  {
   IEnumerable<UdtIOUchiwakeInf> dbUchiwakeInfList = null;
   var item = request.UchiwakeTreeList.FirstOrDefault();
   var bukenNo = item.BUKEN_NO;
   using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadUchiwakeInfListBukenKey).Name, "UpdateUchiwake"))
   {
    dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
    dbUchiwakeInfList = dba.ExecProcedure<UdtIOUchiwakeInf>();
    // On a failed read the method reports FAILED and returns before any write is attempted.
    if (dba.ReturnValue != SqlServerConstant.RETURN_VALUE.NORMAL)
    {
     this.setStatus(ServiceStatusConstant.H070_GET_UPDATE_UCHIWAKE.FAILED);
     base.returnResponse();
     return;
    }
   }
   IList<UdtIOUchiwakeInf> argUcgiwakeInfList = new List<UdtIOUchiwakeInf>();
   foreach (var element in request.UchiwakeTreeList)
   {
    // Request nodes with no stored row of the same UCHIWAKE_NO are skipped. If several stored rows
    // match, only the first is used.
    UdtIOUchiwakeInf argUchiwake = dbUchiwakeInfList.Where(dbUchiwake => dbUchiwake.UCHIWAKE_NO == element.UCHIWAKE_NO).FirstOrDefault();


    if (argUchiwake != null)
    {
     // Unchanged nodes add nothing, so a request with no status changes takes the else branch
     // below and writes nothing.
     if (argUchiwake.STATUS_KBN != element.STATUS_KBN)
     {
      argUchiwake.UPDATE_CD = "U";
      argUchiwake.STATUS_KBN = element.STATUS_KBN;
      argUcgiwakeInfList.Add(argUchiwake);
     }
    }
   }

   if (argUcgiwakeInfList.Any())
   {
    using (var dba = this.getDataBaseAccess(typeof(Procedure.WriteMitsumori).Name, "UpdateUchiwake"))
    {
     dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
     dba.SetParam("UdtIOUchiwakeInf", SqlDbType.Structured, argUcgiwakeInfList.List2DataTable());
     // Every other table parameter of the write procedure is given an empty table, so the changed
     // breakdown rows are the only data sent.
     dba.SetParam("UdtIOUchiwakeDetail", SqlDbType.Structured, new List<UdtIOUchiwakeDetail>().List2DataTable());
     dba.SetParam("UdtIOUchiwakeTekiyo", SqlDbType.Structured, new List<UdtIOUchiwakeTekiyo>().List2DataTable());
     dba.SetParam("UdtIOUchiwakeKeihiInf", SqlDbType.Structured, new List<UdtIOUchiwakeKeihiInf>().List2DataTable());
     dba.SetParam("UdtIOUchiwakeRomuInf", SqlDbType.Structured, new List<UdtIOUchiwakeRomuInf>().List2DataTable());
     dba.SetParam("UdtIOMeisaiInf", SqlDbType.Structured, new List<UdtIOMeisaiInf>().List2DataTable());
     dba.SetParam("UdtIOMeisaiDetail", SqlDbType.Structured, new List<UdtIOMeisaiDetail>().List2DataTable());
     dba.SetParam("UdtIOMeisaiTekiyo", SqlDbType.Structured, new List<UdtIOMeisaiTekiyo>().List2DataTable());
     dba.SetParam("UdtIOKohiDetail", SqlDbType.Structured, new List<UdtIOKohiDetail>().List2DataTable());
     dba.SetParam("UdtIOIshikiDetail", SqlDbType.Structured, new List<UdtIOIshikiDetail>().List2DataTable());
     dba.SetParam("UdtUchiwakeDispNo", SqlDbType.Structured, new List<UdtUchiwakeDispNo>().List2DataTable());
     dba.SetParam("UdtMeisaiDispNo", SqlDbType.Structured, new List<UdtMeisaiDispNo>().List2DataTable());
     dba.SetParam("UdtBukenInf", SqlDbType.Structured, new List<UdtBukenInf>().List2DataTable());
     dba.SetParam("OPTION_CD", SqlDbType.Int, 0);
     dba.ExecProcedure<UdtWriteMitsumoriRet>();
     if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL)
     {
      this.setStatus(ServiceStatusConstant.H070_GET_UPDATE_UCHIWAKE.NORMAL);
     }
     else
     {
      this.setStatus(ServiceStatusConstant.H070_GET_UPDATE_UCHIWAKE.FAILED);
     }
    }
   }
   else
   {
    // No row changed, so NORMAL is reported without calling the write procedure.
    this.setStatus(ServiceStatusConstant.H070_GET_UPDATE_UCHIWAKE.NORMAL);
   }
   base.returnResponse();
  }

  /// <summary>
  /// Starts two tasks that read the per-subject detail tree and the per-subject totals for the same
  /// property. Each task fills its own property of wsTree. Status is set only here on the calling
  /// thread, after both tasks are done.
  /// </summary>
  public WsKamokubetsuMeisaiTreeRet GetKamokubetsuMeisaiTree(int? bukenNo)
  {
   var wsTree = new WsKamokubetsuMeisaiTreeRet();
   int TASK_NUM = 2;
   var tasks = new Task<SqlServerConstant.RETURN_VALUE>[TASK_NUM];
   tasks[0] = new Task<SqlServerConstant.RETURN_VALUE>(() => this.getKamokubetsuMeisaiTreeTask(wsTree, bukenNo));
   tasks[1] = new Task<SqlServerConstant.RETURN_VALUE>(() => this.readKamokubetsuShukeiListTask(wsTree, bukenNo));

   foreach (var task in tasks)
   {
    task.Start();
   }

   // Blocks until both reads finish, because the totals below need KamokubetsuShukeiList to be
   // filled.
   Task.WaitAll(tasks);

   foreach (var task in tasks)
   {
    // Only the ERROR return value fails the call. Any other value, NORMAL or not, lets processing
    // continue.
    if (task != null && task.Result == SqlServerConstant.RETURN_VALUE.ERROR)
    {
     this.setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_TREE.FAILED);
     return base.returnResponse((WsKamokubetsuMeisaiTreeRet)null);
    }
   }

   // Groups the totals by MOTO_TEI_KBN and sums SHUKEI_KG, counting null as 0. For example, rows
   // (1, 100), (1, null) and (2, 50) give [(1, 100), (2, 50)].
   wsTree.Sogokei = wsTree.KamokubetsuShukeiList.GroupBy(A => A.MOTO_TEI_KBN).Select(B => new KeyValuePair<int?, decimal?>(B.Key, B.Sum(C => C.SHUKEI_KG.HasValue == true ? C.SHUKEI_KG : 0))).ToList();

   this.setStatus(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_TREE.NORMAL);
   return base.returnResponse(wsTree);
  }

  /// <summary>
  /// Runs inside a task. It sets KamokubetsuMeisaiTreeList and returns the raw procedure result for
  /// the caller to check.
  /// </summary>
  private SqlServerConstant.RETURN_VALUE getKamokubetsuMeisaiTreeTask(WsKamokubetsuMeisaiTreeRet wsTree, int? bukenNo)
  {
   using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadKamokubetsuMeisaiTree).Name, "getKamokubetsuMeisaiTreeTask"))
   {
    dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
    wsTree.KamokubetsuMeisaiTreeList = dba.ExecProcedure<UdtKamokubetsuMeisaiTreeRet>();
    return dba.ReturnValue;
   }
  }
  /// <summary>
  /// Fills KamokubetsuShukeiList, the list that the grand totals in GetKamokubetsuMeisaiTree are
  /// built from.
  /// </summary>
  private SqlServerConstant.RETURN_VALUE readKamokubetsuShukeiListTask(WsKamokubetsuMeisaiTreeRet wsTree, int? bukenNo)
  {
   using (var dba = this.getDataBaseAccess(typeof(Procedure.ReadKamokubetsuShukeiList).Name, "readKamokubetsuShukeiListTask"))
   {
    dba.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);
    wsTree.KamokubetsuShukeiList = dba.ExecProcedure<UdtKamokubetsuShukeiListRet>();
    return dba.ReturnValue;
   }
  }
 }
}
