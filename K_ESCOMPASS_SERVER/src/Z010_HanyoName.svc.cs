/*
 * Reads general-purpose lookup data from two stored procedures: names for a list of category
 * numbers filtered by an option code, and numeric values for a list of category parameters. Both
 * methods pass their category lists as table-valued parameters. Unlike most other services here,
 * they treat only an ERROR return as failure, so any other return value is reported as SUCCESS
 * together with whatever rows were produced.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Collections;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 汎用名称一覧リスト取得
    /// </summary>
    public class Z010_HanyoName : KServiceBase, IZ010_HanyoName
    {
        public IEnumerable<UdtHanyoNameRet> GetHanyoNameList(WsHanyoMeisho param)

        {
            IEnumerable<UdtHanyoNameRet> result;
            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadHanyoMeishoList).Name))
            {
                // The category numbers are sent as one table-valued parameter, so all categories
                // are looked up in a single call rather than one call per category.
                dba.SetParam("CATEGORY_NO_LIST",
                             SqlDbType.Structured,
                             DataObjectUtility.List2DataTable(param.HanyoMeishoList));
                dba.SetParam("OPTION_CD", SqlDbType.Int, param.OptionCd);

                result = dba.ExecProcedure<UdtHanyoNameRet>();

                SqlServerConstant.RETURN_VALUE returnValue = dba.ReturnValue;
                if (returnValue == SqlServerConstant.RETURN_VALUE.ERROR)
                    setStatus(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.FAILURE);
                else
                    setStatus(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.SUCCESS);
            }
            return returnResponse(result);
        }

        public IEnumerable<UdtHanyoSuchiRet> GetHanyoSuchiList(IEnumerable<UdtHanyoSuchiPrm> param)
        {
            IEnumerable<UdtHanyoSuchiRet> result;
            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadHanyoSuchiList).Name))
            {
                // This uses the same CATEGORY_NO_LIST parameter name as GetHanyoNameList, but here
                // the table is built directly from the UdtHanyoSuchiPrm items and no option code
                // is sent.
                dba.SetParam(
                    "CATEGORY_NO_LIST", SqlDbType.Structured,
                    DataObjectUtility.List2DataTable(param)
                );

                result = dba.ExecProcedure<UdtHanyoSuchiRet>();

                SqlServerConstant.RETURN_VALUE returnValue = dba.ReturnValue;
                if (returnValue == SqlServerConstant.RETURN_VALUE.ERROR)
                    setStatus(ServiceStatusConstant.Z010_GET_HANYO_SUCHI_LIST.FAILURE);
                else
                    setStatus(ServiceStatusConstant.Z010_GET_HANYO_SUCHI_LIST.SUCCESS);
            }
            return returnResponse(result);
        }
    }
}
