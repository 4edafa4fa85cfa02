/*
 * Reads the contractor master list for its maintenance screen and writes the screen's edits back.
 * Each method opens its own DataBaseAccess for a named procedure in a using block, runs it, turns
 * the procedure's return value into a status constant with setStatus, and calls returnResponse
 * only after the block has closed.
 */
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 受託者マスタに関連するサービスの実装
    /// </summary>
    public class K0A0_MstUkeoisha : KServiceBase, IK0A0_MstUkeoisha
    {
        /// <summary>
        /// 受託者リスト(UdtMstUkeoishaの一覧)を取得する。
        ///              条件:なし
        /// </summary>
        public System.Collections.Generic.IEnumerable<global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUkeoisha> GetUkeoishaList()
        {
            System.Collections.Generic.IEnumerable<UdtMstUkeoisha> retData;

            // The procedure is identified by the simple type name of ReadMstMainteUkeoishaList,
            // passed as a string.
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadMstMainteUkeoishaList).Name))
            {
                retData = db.ExecProcedure<UdtMstUkeoisha>();

                //結果コードの判定
                switch (db.ReturnValue)
                {
                    // Only a normal end is split further: zero rows gives NOT_FOUND and any rows
                    // give GET_SUCCESS. Count() is taken while db is still open.
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        //引数指定に該当するデータなし
                        if (retData.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_UKEOISHA_GET_UKEOISHA_LIST.NOT_FOUND);
                        }
                        //データあり
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_UKEOISHA_GET_UKEOISHA_LIST.GET_SUCCESS);
                        }

                        break;

                    // Any other return value is an error, whatever retData holds.
                    default:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_UKEOISHA_GET_UKEOISHA_LIST.ERROR);
                        break;
                }
            }

            return this.returnResponse(retData);
        }

        /// <summary>
        /// 受託者マスタ保守画面で行われた編集内容をDBに反映 
        /// </summary>
        public void EditUkeoishaMst(System.Collections.Generic.IEnumerable<global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUkeoisha> editTargetList)
        {
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(WriteMstMainteUkeoisha).Name))
            {
                // All edited rows go in one call as a structured (table-valued) parameter built by
                // List2DataTable.
                db.SetParam("UdtMstUkeoisha", System.Data.SqlDbType.Structured, editTargetList.List2DataTable());
                // The returned rows are discarded; only ReturnValue decides the status.
                db.ExecProcedure<UdtMstUkeoisha>();

                //結果コードの判定
                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_UKEOISHA_EDIT_UKEOISHA_MST.EDIT_SUCCESS);
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_UKEOISHA_EDIT_UKEOISHA_MST.ERROR);
                        break;
                }
            }

            // Nothing is returned; the caller learns the outcome from the status.
            this.returnResponse();
        }
    }
}
