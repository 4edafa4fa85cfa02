/*
 * Reads and writes UdtIOBuzaiHenkan-related data through three stored procedure calls.
 * GetBuzaiHenkanList takes no parameters, and GetBuzaiHenkanMeisaiList reads rows for one BukenNo.
 * UpdBuzaiHenkan writes a collection of the same UdtIOBuzaiHenkan type back as a single
 * table-valued parameter. Each method maps the procedure's return value to its own NORMAL or ERROR
 * status constant before calling returnResponse.
 */
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using System.Collections.Generic;
using System.Data;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 部材置換クラス
    /// </summary>
    public class J020_BuzaiChange : KServiceBase, IJ020_BuzaiChange
    {
        /// <summary>
        /// 部材置換情報の取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtReadBuzaiHenkanListRet> GetBuzaiHenkanList()
        {
            // Unlike the H080 reads, this starts as null and is not cleared on error, so whatever
            // ExecProcedure returned reaches returnResponse even when the status is ERROR.
            IEnumerable<UdtReadBuzaiHenkanListRet> param = null;

            using (var da = getDataBaseAccess(
                                typeof(ReadBuzaiHenkanList).Name,
                                "GetBuzaiHenkanList",
                                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\J020_BuzaiChange.svc.cs"))
            {
                param = da.ExecProcedure<UdtReadBuzaiHenkanListRet>();

                // Only NORMAL is success; every other return value, including unexpected ones,
                // hits default.
                switch (da.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(J020_GET_BUZAI_HENKAN_LIST.NORMAL);
                        break;
                    default:
                        setStatus(J020_GET_BUZAI_HENKAN_LIST.ERROR);
                        break;
                }
            }
            return returnResponse(param);
        }

        /// <summary>
        /// 部材置換情報の取得
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UdtIOBuzaiHenkan> GetBuzaiHenkanMeisaiList(WsUchiwakeSelect uchiwakeSelect)
        {

            IEnumerable<UdtIOBuzaiHenkan> param = null;

            using (var da = getDataBaseAccess(
                            typeof(ReadBuzaiHenkanMeisaiList).Name,
                            "GetBuzaiHenkanMeisaiList",
                            "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\J020_BuzaiChange.svc.cs"))
            {
                // uchiwakeSelect is dereferenced here, so a null argument throws before the
                // procedure runs.
                da.SetParam("BUKEN_NO", SqlDbType.Int, uchiwakeSelect.BukenNo);
                // UCHIWAKE_NO is always sent as null; BukenNo is the only value taken from
                // uchiwakeSelect.
                da.SetParam("UCHIWAKE_NO", SqlDbType.Int, null);

                // As in GetBuzaiHenkanList, these rows are returned even when the status below is
                // ERROR.
                param = da.ExecProcedure<UdtIOBuzaiHenkan>();

                switch (da.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(J020_GET_BUZAI_HENKAN_MEISAI_LIST.NORMAL);
                        break;
                    default:
                        setStatus(J020_GET_BUZAI_HENKAN_MEISAI_LIST.ERROR);
                        break;
                }
            }
            return returnResponse(param);
        }

        /// <summary>
        /// 部材置換情報の更新
        /// </summary>
        public void UpdBuzaiHenkan(IEnumerable<UdtIOBuzaiHenkan> buzaiHenkan)
        {
            using (var da = getDataBaseAccess(
                                typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.BuzaiHenkan).Name,
                                "UpdBuzaiHenkan",
                                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\J020_BuzaiChange.svc.cs"))
            {
                // The whole collection goes to the procedure in one call as a single Structured
                // parameter, not one call per row.
                DataTable table = DataObjectUtility.List2DataTable<UdtIOBuzaiHenkan>(buzaiHenkan);
                da.SetParam("UdtIOBuzaiHenkan", SqlDbType.Structured, table);

                da.ExecProcedure();

                switch (da.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(J020_UP_BUZAI_HENKAN.NORMAL);
                        break;
                    default:
                        setStatus(J020_UP_BUZAI_HENKAN.ERROR);
                        break;
                }

            }

            // The method is void, so the status set above is the only outcome it records.
            returnResponse();
        }
    }
}
