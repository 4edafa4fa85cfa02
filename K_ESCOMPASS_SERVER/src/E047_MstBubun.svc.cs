/*
 * Reads and updates the partial master for one generation. The list read binds the generation
 * number, runs the procedure and sets NODATA, SUCCESS or FAILURE from ReturnValue and the row
 * count. The write sends all rows as one table-valued parameter. Both methods set the status
 * inside the using block and call returnResponse after the database access is disposed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;

using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 部分WEBサービスクラス
    /// </summary>
    public class E047_MstBubun : KServiceBase, IE047_MstBubun
    {
        #region パブリック メソッド

        /// <summary>
        /// 部分一覧データを取得します
        /// </summary>
        /// <param name="sedaiNo">世代No</param>
        /// <returns>部分一覧データ</returns>
        public IEnumerable<UdtMstBubun> GetMstBubunList(int sedaiNo)
        {
            IEnumerable<UdtMstBubun> result;

            // The procedure name comes from the ReadMstMainteBubunList type name. The next two
            // strings are the caller's name and a path, passed as text.
            using (DataBaseAccess accessKen = getDataBaseAccess(typeof(ReadMstMainteBubunList).Name,
                "GetMstBubunList", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E047_MstBubun.svc.cs"))
            {
                // sedaiNo is a plain int here, so a generation number is always bound.
                accessKen.SetParam("SEDAI_NO", SqlDbType.Int, sedaiNo);
                result = accessKen.ExecProcedure<UdtMstBubun>();
                switch (accessKen.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // A NORMAL return with zero rows becomes NODATA. Any rows make it SUCCESS.
                        if (result.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.E047_GET_BUBUN_LIST.NODATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.E047_GET_BUBUN_LIST.SUCCESS);
                        }
                        break;

                    // Every other return value is FAILURE, yet result is still handed to
                    // returnResponse.
                    default:
                        setStatus(ServiceStatusConstant.E047_GET_BUBUN_LIST.FAILURE);
                        break;
                }
            }

            return returnResponse(result);
        }

        /// <summary>
        /// 部分マスタを更新します
        /// </summary>
        /// <param name="mstDataList">部分マスタ</param>
        public void WriteMstBubun(IEnumerable<UdtMstBubun> mstDataList)
        {
            using (DataBaseAccess accessKen = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstMainteBubun).Name, "WriteMstBubun", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E047_MstBubun.svc.cs"))
            {
                // The whole list becomes one DataTable, so one procedure call and one ReturnValue
                // cover every row.
                accessKen.SetParam("UdtMstBubun", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstDataList));
                accessKen.ExecProcedure();

                // A write has only two outcomes: SUCCESS on NORMAL and FAILURE otherwise.
                switch (accessKen.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(ServiceStatusConstant.E047_GET_BUBUN_LIST.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E047_GET_BUBUN_LIST.FAILURE);
                        break;
                }
            }
            returnResponse();
        }
        #endregion
    }
}
