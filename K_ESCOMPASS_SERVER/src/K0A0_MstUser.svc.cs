/*
 * Reads the user master list for its maintenance screen and saves the screen's edits. Both methods
 * follow one pattern: open a DataBaseAccess for a procedure named by a procedure class's type
 * name, execute it, and map db.ReturnValue to a status with setStatus inside the using block. Each
 * then calls returnResponse after the database object is disposed.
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
    /// ユーザーマスタに関連するサービスの実装
    /// </summary>
    public class K0A0_MstUser : KServiceBase, IK0A0_MstUser
    {
        /// <summary>
        /// ユーザーリスト(UdtMstUserの一覧)を取得する。
        ///              条件:なし
        /// </summary>
        public System.Collections.Generic.IEnumerable<global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUser> GetUserList()
        {
            System.Collections.Generic.IEnumerable<UdtMstUser> retData;

            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadMstMainteUserList).Name))
            {
                // No parameters are set, so the procedure returns the list without conditions.
                retData = db.ExecProcedure<UdtMstUser>();

                //結果コードの判定
                switch (db.ReturnValue)
                {
                    // A normal end with an empty result is reported as NOT_FOUND rather than as an
                    // error; for example, zero rows gives NOT_FOUND and three rows give
                    // GET_SUCCESS.
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        //引数指定に該当するデータなし
                        if (retData.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_USER_GET_USER_LIST.NOT_FOUND);
                        }
                        //データあり
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_USER_GET_USER_LIST.GET_SUCCESS);
                        }

                        break;

                    // Every non-normal return value maps to ERROR.
                    default:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_USER_GET_USER_LIST.ERROR);
                        break;
                }
            }

            // retData is passed on in every branch, the error branch included.
            return this.returnResponse(retData);
        }

        /// <summary>
        /// ユーザーマスタ保守画面で行われた編集内容をDBに反映 
        /// </summary>
        public void EditUserMst(System.Collections.Generic.IEnumerable<global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUser> editTargetList)
        {
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(WriteMstMainteUser).Name))
            {
                // The edited list is sent whole as one structured parameter, under the same name
                // as its row type.
                db.SetParam("UdtMstUser", System.Data.SqlDbType.Structured, editTargetList.List2DataTable());
                db.ExecProcedure<UdtMstUser>();

                //結果コードの判定
                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_USER_EDIT_USER_MST.EDIT_SUCCESS);
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_USER_EDIT_USER_MST.ERROR);
                        break;
                }
            }

            this.returnResponse();
        }
    }
}
