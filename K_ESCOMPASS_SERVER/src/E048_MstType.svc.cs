/*
 * Reads and updates the type master for one generation. Both methods implement IE048_MstType
 * explicitly, so they can be reached only through that interface. The read binds the generation
 * number, runs the list procedure and sets NODATA, SUCCESS or FAILURE from ReturnValue and the row
 * count. The write passes all rows as one structured parameter. The status is set before the using
 * block ends, and returnResponse runs afterwards.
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
    /// 種別WEBサービスクラス
    /// </summary>
    public class E048_MstType : KServiceBase, IE048_MstType
    {
        #region パブリック メソッド
        /// <summary>
        /// 種別一覧データを取得します
        /// </summary>
        /// <param name="sedaiNo">世代No</param>
        /// <returns>種別一覧データ</returns>
        IEnumerable<UdtMstType> IE048_MstType.GetMstTypeList(int sedaiNo)
        {
            // Because this is an explicit interface member, a call through an E048_MstType
            // reference will not compile. The caller must hold an IE048_MstType.
            IEnumerable<UdtMstType> result;

            using (DataBaseAccess accessKen = getDataBaseAccess(typeof(ReadMstMainteTypeList).Name,
                "GetMstTypeList", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E048_MstType.svc.cs"))
            {
                accessKen.SetParam("SEDAI_NO", SqlDbType.Int, sedaiNo);
                result = accessKen.ExecProcedure<UdtMstType>();
                switch (accessKen.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // On a NORMAL return, 0 rows gives NODATA and, for example, 5 rows gives
                        // SUCCESS.
                        if (result.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.E048_GET_TYPE_LIST.NODATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.E048_GET_TYPE_LIST.SUCCESS);
                        }
                        break;

                    // Any non-NORMAL return is FAILURE. result still flows to returnResponse.
                    default:
                        setStatus(ServiceStatusConstant.E048_GET_TYPE_LIST.FAILURE);
                        break;
                }
            }
            return returnResponse(result);
        }

        /// <summary>
        /// 種別マスタを更新します
        /// </summary>
        /// <param name="mstDataList">種別マスタ</param>
        void IE048_MstType.WriteMstType(IEnumerable<UdtMstType> mstDataList)
        {
            using (DataBaseAccess accessKen = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstMainteType).Name, "WriteMstType", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E048_MstType.svc.cs"))
            {
                // The list becomes a single DataTable, so the procedure receives every row in one
                // call.
                accessKen.SetParam("UdtMstType", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstDataList));
                accessKen.ExecProcedure();

                // Only SUCCESS on NORMAL or FAILURE otherwise is set for a write, with no
                // empty-data case.
                switch (accessKen.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(ServiceStatusConstant.E048_GET_TYPE_LIST.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E048_GET_TYPE_LIST.FAILURE);
                        break;
                }

            }
            returnResponse();
        }
        #endregion
    }
}
