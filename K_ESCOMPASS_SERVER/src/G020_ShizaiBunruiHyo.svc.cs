/*
 * Reads data for the 資材分類表 through two stored procedures. Each method opens a database access
 * object named after a Procedure constant type, binds scalar and table-valued parameters, runs
 * ExecProcedure and picks a status from the return code. ReturnValue is cast to
 * SqlServerConstant.RETURN_VALUE before it is compared with GETE_SIZE_NORMAL.
 */
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Utility.SqlServer;
using System.Collections.Generic;
using System.ServiceModel;

namespace K_ESCOMPASS_SERVER
{
    public class G020_ShizaiBunruiHyo : KServiceBase , IG020_ShizaiBunruiHyo
    {
        /// <summary>
        /// 資材分類表一覧取得
        /// </summary>
        /// <param name="shizaiBunruiHyoInf"></param>
        /// <returns></returns>
        public IEnumerable<UdtReadShizaiBunruiListRet> GetShizaiBunruiList(VmShizaiBunruiHyoInf shizaiBunruiHyoInf)
        {
            // Stays null until ExecProcedure assigns it, and it is returned after the using block
            // whether the status is normal or failed.
            IEnumerable<UdtReadShizaiBunruiListRet> ioUdtReadShizaiBunruiListRet = null;
                       
            using (var dbAccess = getDataBaseAccess(typeof(Procedure.ReadShizaiBunruiList).Name))
            {
                dbAccess.SetParam(ProcedureCommon.PARA_BUKEN_NO, System.Data.SqlDbType.Int, shizaiBunruiHyoInf.BukenNo);
                // The view model's tree rows go in as a table-valued parameter, together with
                // BukenNo, MotoTeiKbn and ShukeiKey as ints.
                dbAccess.SetParam(Procedure.ReadShizaiBunruiList.PARA_UdtReadUchiwakeTreeRet, System.Data.SqlDbType.Structured, shizaiBunruiHyoInf.ReadUchiwakeTreeRet.List2DataTable());
                dbAccess.SetParam(ProcedureCommon.PARA_MOTO_TEI_KBN, System.Data.SqlDbType.Int, shizaiBunruiHyoInf.MotoTeiKbn);
                dbAccess.SetParam(Procedure.ReadShizaiBunruiList.PARA_SHUKEI_KEY, System.Data.SqlDbType.Int, shizaiBunruiHyoInf.ShukeiKey);

                ioUdtReadShizaiBunruiListRet = dbAccess.ExecProcedure<UdtReadShizaiBunruiListRet>();                
                //処理結果取得
                if ((SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)dbAccess.ReturnValue == ProcedureCommon.GETE_SIZE_NORMAL)
                {
                    //取得件数0件もありうるので、ステータスは正常扱い
                    setStatus(ServiceStatusConstant.G020_GET_SIZAI_BUNRUI_LIST.GETE_SIZE_NORMAL);
                }
                else
                {
                    // The failure path still returns the rows that were read rather than null, so
                    // callers must check the status to detect failure.
                    setStatus(ServiceStatusConstant.G020_GET_SIZAI_BUNRUI_LIST.FAILED);
                }
            }

            return returnResponse(ioUdtReadShizaiBunruiListRet);
        }

        /// <summary>
        /// 部見積設定明細取得
        /// </summary>
        /// <param name="BukenNo"></param>
        /// <returns></returns>
        public IEnumerable<UdtIOBukenSeteiDetail> GetBukenSeteiDetail(int? bukenNo)
        {
            using (var dbAccess = getDataBaseAccess(typeof(Procedure.ReadBukenSeteiDetailList).Name))
            {
                dbAccess.SetParam(ProcedureCommon.PARA_BUKEN_NO, System.Data.SqlDbType.Int, bukenNo);
                // MOTO_TEI_KBN is bound explicitly with a null value, so the procedure always
                // receives the parameter but never a value for it.
                dbAccess.SetParam(ProcedureCommon.PARA_MOTO_TEI_KBN, System.Data.SqlDbType.Int, null);

                var ret = dbAccess.ExecProcedure<UdtIOBukenSeteiDetail>();
                //処理結果取得
                if ((SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)dbAccess.ReturnValue == ProcedureCommon.GETE_SIZE_NORMAL)
                {
                    //取得件数0件もありうるので、ステータスは正常扱い
                    setStatus(ServiceStatusConstant.G020_GET_SIZAI_BUNRUI_LIST.GETE_SIZE_NORMAL);
                    // This method also reports under the G020_GET_SIZAI_BUNRUI_LIST status group,
                    // the same group as the list read above.
                    return returnResponse(ret);
                }
                else
                {
                    setStatus(ServiceStatusConstant.G020_GET_SIZAI_BUNRUI_LIST.FAILED);
                    // On failure a null collection goes back. The cast gives null a type so the
                    // compiler can infer returnResponse's type argument.
                    return returnResponse((IEnumerable<UdtIOBukenSeteiDetail>)null);
                }
            }
        }
    }
}
