/*
 * Serves usage data in two forms and saves usage master edits. GetYotoList filters by three fields
 * of a WsKamokuMasterKey, GetMstYotoList reads the full maintenance list without conditions, and
 * WriteMstYoto sends the edited rows back as one table. All three run a procedure through a
 * DataBaseAccess scoped by using, set a status from the K0A0_MST_YOTO group, and call
 * returnResponse last. Because they share that group, a status value alone does not tell which
 * method set it.
 */
using System.Data;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 用途に関連するサービスの実装
    /// </summary>
    public class K0A0_MstYoto : KServiceBase, IK0A0_MstYoto
    {
        /// <summary>
        /// 用途リストを取得する。
        /// 科目マスタキー(WsKamokuMasterKey)を条件に該当する用途リストを返す。
        /// </summary>
        /// <param name="masterKey">科目マスタキー(WsKamokuMasterKey)</param>
        /// <returns>用途リスト(UdtReadYotoListRetの一覧)</returns>
        public System.Collections.Generic.IEnumerable<global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadYotoListRet> GetYotoList(global::K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKamokuMasterKey masterKey)
        {
            System.Collections.Generic.IEnumerable<UdtReadYotoListRet> retData;

            // Each call opens its own DataBaseAccess. A null masterKey throws on the first
            // SetParam, before any procedure runs.
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadYotoList).Name))
            {
                //引数の設定
                db.SetParam("BUKEN_NO", SqlDbType.Int, masterKey.BukenNo);
                // ShumokuCD and KamokuCD are sent as Char, while BukenNo is sent as Int.
                db.SetParam("SHUMOKU_CD", SqlDbType.Char, masterKey.ShumokuCD);
                db.SetParam("KAMOKU_CD", SqlDbType.Char, masterKey.KamokuCD);

                retData = db.ExecProcedure<UdtReadYotoListRet>();

                //結果コードの判定
                switch (db.ReturnValue)
                {
                    // A normal end with no rows matching the key is NOT_FOUND, not an error; one
                    // or more rows is GET_SUCCESS.
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        //引数指定に該当するデータなし
                        if (retData.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_YOTO.NOT_FOUND);
                        }
                        //データあり
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_YOTO.GET_SUCCESS);
                        }

                        break;

                    // Any other return value is ERROR, and retData is still returned below.
                    default:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_YOTO.ERROR);
                        break;
                }
            }

            return this.returnResponse(retData);
        }

        /// <summary>
        /// 用途マスタ保守画面用のデータをDBから取得
        ///              条件:なし
        /// </summary>
        public System.Collections.Generic.IEnumerable<global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstYoto> GetMstYotoList()
        {
            System.Collections.Generic.IEnumerable<UdtMstYoto> retData;

            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadMstMainteYotoList).Name))
            {
                // Unlike GetYotoList, no parameters are set, so the whole maintenance list is
                // requested.
                retData = db.ExecProcedure<UdtMstYoto>();

                //結果コードの判定
                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        //引数指定に該当するデータなし
                        if (retData.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_YOTO.NOT_FOUND);
                        }
                        //データあり
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0A0_MST_YOTO.GET_SUCCESS);
                        }

                        break;

                    // Non-normal ends share the ERROR status with the other two methods.
                    default:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_YOTO.ERROR);
                        break;
                }
            }

            return this.returnResponse(retData);
        }

        /// <summary>
        ///  用途マスタ保守画面で行われた編集内容をDBに反映 
        /// </summary>
        public void WriteMstYoto(System.Collections.Generic.IEnumerable<global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstYoto> mstDataList)
        {
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(WriteMstMainteYoto).Name))
            {
                // The edited rows travel in one call as a structured (table-valued) parameter
                // built by List2DataTable.
                db.SetParam("UdtMstYoto", SqlDbType.Structured, mstDataList.List2DataTable());
                // The non-generic ExecProcedure is used here: no rows are read back, and only
                // ReturnValue is checked.
                db.ExecProcedure();

                //結果コードの判定
                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_YOTO.EDIT_SUCCESS);
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0A0_MST_YOTO.ERROR);
                        break;
                }
            }
            // Called after db is disposed; there is no payload, only the status set above.
            this.returnResponse();
        }
    }
}
