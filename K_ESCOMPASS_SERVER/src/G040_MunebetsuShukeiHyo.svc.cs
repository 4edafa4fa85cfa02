/*
 * Builds one WsMunebetsuShukei from two stored procedures run one after the other for the same
 * BUKEN_NO: the first fills KojiKomokuCol and the second fills KensakuKekaCol. Each step uses its
 * own database access object, and the second runs only if the first returned GETE_SIZE_NORMAL. A
 * failure in either step sets the FAILED status and returns null, dropping anything already
 * gathered. The normal status is set only after both steps succeed.
 */
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Utility.SqlServer;
using System.ServiceModel;

namespace K_ESCOMPASS_SERVER
{
    public class G040_MunebetsuShukeiHyo : KServiceBase , IG040_MunebetsuShukeiHyo
    {
        /// <summary>
        /// 棟別集計データ
        /// </summary>
        /// <param name="ioProjectBukenInf"></param>
        /// <returns></returns>
        public WsMunebetsuShukei GetMunebetsuShukei(UdtIOProjectBukenInf ioProjectBukenInf)
        {
            // Created before either query so each step can fill its own property. It is only
            // returned if both steps succeed.
            WsMunebetsuShukei wsMunebetsuShukei = new WsMunebetsuShukei();

            using (var dbAccess = getDataBaseAccess(typeof(Procedure.ReadToubetsuKojiKomoku).Name))
            {
                dbAccess.SetParam(ProcedureCommon.PARA_BUKEN_NO, System.Data.SqlDbType.Int, ioProjectBukenInf.BUKEN_NO);
                // First step: only BUKEN_NO is bound, and the rows are read as
                // UdtMunebetsuShukeiKojiKomokuRet.
                var ioUdtReadToubetsuKojiKomokuRet = dbAccess.ExecProcedure<UdtMunebetsuShukeiKojiKomokuRet>();
                if ((SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)dbAccess.ReturnValue == ProcedureCommon.GETE_SIZE_NORMAL)
                {
                    wsMunebetsuShukei.KojiKomokuCol = ioUdtReadToubetsuKojiKomokuRet;
                }
                else
                {
                    setStatus(ServiceStatusConstant.G040_GET_MUNEBETSU_SHUKEI.FAILED);
                    // Returning here skips the second procedure entirely.
                    return returnResponse((WsMunebetsuShukei)null);
                }
            }

            using (var dbAccess = getDataBaseAccess(typeof(Procedure.ReadToubetsuShukeiList).Name))
            {
                dbAccess.SetParam(ProcedureCommon.PARA_BUKEN_NO, System.Data.SqlDbType.Int, ioProjectBukenInf.BUKEN_NO);
                // Second step: run with the same BUKEN_NO on a new access object, since the first
                // one was disposed when its using block ended.
                var ioUdtReadToubetsuShukeiListRet = dbAccess.ExecProcedure<UdtReadToubetsuShukeiListRet>();
                if ((SYMETEC_SERVER_LIB.Constant.SqlServerConstant.RETURN_VALUE)dbAccess.ReturnValue == ProcedureCommon.GETE_SIZE_NORMAL)
                {
                    wsMunebetsuShukei.KensakuKekaCol = ioUdtReadToubetsuShukeiListRet;
                }
                else
                {
                    setStatus(ServiceStatusConstant.G040_GET_MUNEBETSU_SHUKEI.FAILED);
                    return returnResponse((WsMunebetsuShukei)null);
                }
            }

            // Reached only when both return codes were GETE_SIZE_NORMAL, so one success status
            // covers the whole combined result.
            setStatus(ServiceStatusConstant.G040_GET_MUNEBETSU_SHUKEI.GETE_SIZE_NORMAL);
            return returnResponse(wsMunebetsuShukei);
        }


    }
}
