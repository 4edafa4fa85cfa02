/*
 * Reads and writes the 世代管理 master through stored procedures: two methods return the header list
 * and the detail list, and one method writes both lists in a single procedure call. Every method
 * follows the same order. It opens a database access named after a procedure class, sets any
 * parameters, executes, and reads ReturnValue to pick a status code for setStatus. After the
 * access is disposed, it builds the reply with returnResponse. The class has no fields of its own,
 * so each call stands alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_SERVER
{
    public class K0B0_MstSedaiKanri : KServiceBase, IK0B0_MstSedaiKanri
    {
        #region 世代管理マスタリスト取得

        /// <summary>
        /// 世代管理マスタリストを取得
        /// </summary>
        /// <returns>世代管理マスタリスト</returns>
        public IEnumerable<UdtMstSedaiKanri> GetMstSedaiKanriList()
        {
            // Declared outside the using block so the rows are still available to returnResponse
            // after the database access has been disposed.
            IEnumerable<UdtMstSedaiKanri> retParam;
            // The procedure is chosen by the Name of the ReadMstMainteSedaiKanriList type, so
            // renaming that class changes which procedure runs; the second argument matches this
            // method's name.
            using (var dataBaseAccess = getDataBaseAccess(typeof(ReadMstMainteSedaiKanriList).Name, "GetMstSedaiKanriList"))
            {
                // No parameters are set, so the procedure runs unfiltered. The status then falls
                // into one of three cases: SUCCESS with zero rows gives SELECT_ZERO, SUCCESS with
                // one or more rows gives READ_SUCCESS, and any other return value gives
                // READ_FAILED even though the rows are still returned.
                retParam = dataBaseAccess.ExecProcedure<UdtMstSedaiKanri>();

                // 処理成功
                if (SqlServerConstant.RETURN_VALUE.SUCCESS == dataBaseAccess.ReturnValue)
                {
                    // データが0件
                    if (0 == retParam.Count())
                    {
                        // ステータスクラスにメッセージをセット
                        setStatus(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.SELECT_ZERO);
                    }
                    else
                    {
                        // ステータスクラスにメッセージをセット
                        setStatus(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.READ_SUCCESS);
                    }
                }
                else
                {
                    // ステータスクラスにメッセージをセット
                    setStatus(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.READ_FAILED);
                }
            }

            // 戻り値をセットして戻る
            return returnResponse<IEnumerable<UdtMstSedaiKanri>>(retParam);
        }

        #endregion

        #region 世代管理マスタ_探査詳細リスト取得

        /// <summary>
        /// 世代管理マスタ_探査詳細リストを取得
        /// </summary>
        /// <returns>世代管理マスタ_探査詳細リスト</returns>
        public IEnumerable<UdtMstSedaiKanriDetail> GetMstSedaiKanriDetailList()
        {
            // Held outside the using block for the same reason as in GetMstSedaiKanriList, so the
            // detail rows outlive the database access.
            IEnumerable<UdtMstSedaiKanriDetail> retParam;

            // Runs the detail procedure but reports with the same K0B0_MST_SEDAI_KANRI status
            // codes as the header list, so the status alone does not show which list was read.
            using (var dataBaseAccess = getDataBaseAccess(typeof(ReadMstMainteSedaiKanriDetailList).Name, "GetMstSedaiKanriDetailList"))
            {
                // ReturnValue is only meaningful after this call, so the status checks below must
                // stay after the execute.
                retParam = dataBaseAccess.ExecProcedure<UdtMstSedaiKanriDetail>();

                // 処理成功
                if (SqlServerConstant.RETURN_VALUE.SUCCESS == dataBaseAccess.ReturnValue)
                {
                    // データが0件
                    if (0 == retParam.Count())
                    {
                        // ステータスクラスにメッセージをセット
                        setStatus(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.SELECT_ZERO);
                    }
                    else
                    {
                        // ステータスクラスにメッセージをセット
                        setStatus(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.READ_SUCCESS);
                    }
                }
                else
                {
                    // ステータスクラスにメッセージをセット
                    setStatus(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.READ_FAILED);
                }
            }

            // 戻り値をセットして戻る
            return returnResponse<IEnumerable<UdtMstSedaiKanriDetail>>(retParam);
        }

        #endregion
        
        #region 世代管理マスタ登録

        /// <summary>
        ///世代管理マスタ情報を登録する
        /// </summary>
        /// <param name="mstSedaiKanri">世代管理マスタ情報</param>
        public void WriteMstSedaiKanri(WsMstMainteSedaiKanri mstSedaiKanri) 
        {
            // The procedure is named by the Name of the WriteMstMainteSedaiKanri type; both lists
            // go to this one procedure.
            using (var dataBaseAccess = getDataBaseAccess(typeof(WriteMstMainteSedaiKanri).Name, "WriteMstSedaiKanri"))
            {
                // The header list is converted to a DataTable and sent as a structured
                // (table-valued) parameter; the parameter name must match the one the procedure
                // declares.
                dataBaseAccess.SetParam("UdtMstSedaiKanri", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtMstSedaiKanri>(mstSedaiKanri.MstSedaiKanriList));
                // The detail list travels in the same execution as the header list, so both are
                // handled by one procedure call rather than two.
                dataBaseAccess.SetParam("UdtMstSedaiKanriDetail", SqlDbType.Structured, DataObjectUtility.List2DataTable<UdtMstSedaiKanriDetail>(mstSedaiKanri.MstSedaiKanriDetailList));

                // Executed without a result type because only ReturnValue is used afterward.
                dataBaseAccess.ExecProcedure();

                // The write reports through the READ_SUCCESS and READ_FAILED codes of
                // K0B0_MST_SEDAI_KANRI; any value other than SUCCESS gives READ_FAILED.
                if (SqlServerConstant.RETURN_VALUE.SUCCESS == dataBaseAccess.ReturnValue)
                {
                    // 世代管理マスタ登録成功
                    setStatus(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.READ_SUCCESS);
                }
                else
                {
                    // 世代管理マスタ登録失敗
                    setStatus(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.READ_FAILED);
                }

            }
            // With no argument, returnResponse completes the reply for this void method after the
            // status has been set.
            returnResponse();
        }

        #endregion
    }
}
