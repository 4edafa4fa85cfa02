/*
 * Reads data for the 集計表 through two stored procedures, with the same open, bind, execute,
 * check-return-code and set-status steps in each method. GetShukeiList sends the selected rows
 * with ShukeiKey1 and ShukeiKey2. GetBukenSeteiDetail reads the detail list with MOTO_TEI_KBN
 * bound to null.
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
    public class G030_ShukeiHyo : KServiceBase , IG030_ShukeiHyo
    {
        /// <summary>
        /// 集計表一覧取得
        /// </summary>
        /// <param name="shukeiInf"></param>
        /// <returns></returns>
        public IEnumerable<UdtReadShukeiListRet> GetShukeiList(VmShukeiInf shukeiInf)
        {
            // Assigned by ExecProcedure and returned after the using block, so it is non-null on
            // both the normal and failed paths unless ExecProcedure itself returns null.
            IEnumerable<UdtReadShukeiListRet> ioUdtReadShukeiListRet = null;

            using (var dbAccess = getDataBaseAccess(typeof(Procedure.ReadShukeiList).Name))
            {
                dbAccess.SetParam(ProcedureCommon.PARA_BUKEN_NO, System.Data.SqlDbType.Int, shukeiInf.BukenNo);
                // UchiwakeNoList is sent under the ReadShukeiList PARA_UdtReadUchiwakeTreeRet
                // parameter, so its columns must fit the table type that parameter expects.
                dbAccess.SetParam(Procedure.ReadShukeiList.PARA_UdtReadUchiwakeTreeRet, System.Data.SqlDbType.Structured, shukeiInf.UchiwakeNoList.List2DataTable());
                dbAccess.SetParam(ProcedureCommon.PARA_MOTO_TEI_KBN, System.Data.SqlDbType.Int, shukeiInf.MotoTeiKbn);
                dbAccess.SetParam(Procedure.ReadShukeiList.PARA_SHUKEI_KEY1, System.Data.SqlDbType.Int, shukeiInf.ShukeiKey1);
                dbAccess.SetParam(Procedure.ReadShukeiList.PARA_SHUKEI_KEY2, System.Data.SqlDbType.Int, shukeiInf.ShukeiKey2);

                ioUdtReadShukeiListRet = dbAccess.ExecProcedure<UdtReadShukeiListRet>();

                //処理結果取得
                if ((SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)dbAccess.ReturnValue == ProcedureCommon.GETE_SIZE_NORMAL)
                {
                    //取得件数0件もありうるので、ステータスは正常扱い
                    setStatus(ServiceStatusConstant.G030_GET_SHUKEI_LIST.GETE_SIZE_NORMAL);
                }
                else
                {
                    // Only the status changes on failure, and the collection read is still
                    // returned below.
                    setStatus(ServiceStatusConstant.G030_GET_SHUKEI_LIST.FAILED);
                }
            }
            return returnResponse(ioUdtReadShukeiListRet);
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
                // Passing null keeps the parameter present in the call, with no value supplied.
                dbAccess.SetParam(ProcedureCommon.PARA_MOTO_TEI_KBN, System.Data.SqlDbType.Int, null);

                var ret = dbAccess.ExecProcedure<UdtIOBukenSeteiDetail>();
                //処理結果取得
                if ((SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)dbAccess.ReturnValue == ProcedureCommon.GETE_SIZE_NORMAL)
                {
                    //取得件数0件もありうるので、ステータスは正常扱い
                    setStatus(ServiceStatusConstant.G030_GET_SHUKEI_LIST.GETE_SIZE_NORMAL);
                    // The normal path returns the rows directly from inside the using block,
                    // before the access object is disposed.
                    return returnResponse(ret);
                }
                else
                {
                    setStatus(ServiceStatusConstant.G030_GET_SHUKEI_LIST.FAILED);
                    // The cast gives null the collection type so the generic returnResponse call
                    // can infer its type argument.
                    return returnResponse((IEnumerable<UdtIOBukenSeteiDetail>)null);
                }
            }
        }
    }
}
