/*
 * Reads and writes the external unit-price master via stored procedures. Each method opens a
 * database access keyed by a procedure class name and its own method name, sets parameters,
 * executes, and sets a status from the procedure's return value. It then passes the outcome to
 * returnResponse. The two reads report OK, NO_DATA or NG, while the write reports only OK or NG.
 */
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 外部単価マスタ取得・登録サービス
    /// </summary>
    public class E055_MstGaibuTanka : KServiceBase, IE055_MstGaibuTanka
    {
        /// <summary>
        /// 外部単価ツリー取得
        /// </summary> 
        /// <returns>外部単価ツリー</returns>
        public IEnumerable<UdtMstGaibuTankaTreeRet> GetMstGaibuTankaTree()
        {
            // Declared outside the using block so the rows stay reachable after the database
            // access is disposed, when they are returned.
            IEnumerable<UdtMstGaibuTankaTreeRet> result;

            // The tree query takes no parameters, so the procedure runs as soon as the access is
            // opened.
            using (var db = getDataBaseAccess(typeof(ReadMstMainteGaibuTankaTree).Name, nameof(GetMstGaibuTankaTree)))
            {
                //データ取得
                result = db.ExecProcedure<UdtMstGaibuTankaTreeRet>();
                // Only the OK return value counts as success, so any other code reports NG
                // whatever rows came back.
                if (SqlServerConstant.RETURN_VALUE.OK == db.ReturnValue)
                {
                    // A successful call with zero rows reports NO_DATA rather than NG, so callers
                    // can tell an empty master from a failed query.
                    if (0 == result.Count())  // データ0件
                    {
                        setStatus(ServiceStatusConstant.E055_GET_MST_GAIBU_TANKA_TREE.NO_DATA);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.E055_GET_MST_GAIBU_TANKA_TREE.OK);
                    }
                }
                else
                {
                    setStatus(ServiceStatusConstant.E055_GET_MST_GAIBU_TANKA_TREE.NG);
                }
            }
            // The status is set before this call, so the response carries both the rows and the
            // outcome.
            return returnResponse(result);
        }

        /// <summary>
        /// 外部単価リスト取得
        /// </summary>
        /// <returns>外部単価リスト</returns>
        public IEnumerable<UdtMstGaibuTanka> GetMstGaibuTankaList(WsMstGaibuTanka wsMstPrm)
        {
            IEnumerable<UdtMstGaibuTanka> result;

            // Parameter names below match the properties of the request object one to one.
            using (var db = getDataBaseAccess(typeof(ReadMstMainteGaibuTankaList).Name, nameof(GetMstGaibuTankaList)))
            {
                // パラメータ設定
                db.SetParam("GAIBU_TANKA_KBN", SqlDbType.Int, wsMstPrm.GAIBU_TANKA_KBN);
                // Only the unit-price category is sent as Int; the month and the four category
                // code texts are passed as VarChar.
                db.SetParam("UNYO_YM", SqlDbType.VarChar, wsMstPrm.UNYO_YM);
                db.SetParam("TEIKYO_TOSHI_CODE_TXT", SqlDbType.VarChar, wsMstPrm.TEIKYO_TOSHI_CODE_TXT);
                db.SetParam("GAIBU_DAIBUNRUI_CODE_TXT", SqlDbType.VarChar, wsMstPrm.GAIBU_DAIBUNRUI_CODE_TXT);
                db.SetParam("GAIBU_CHUBUNRUI_CODE_TXT", SqlDbType.VarChar, wsMstPrm.GAIBU_CHUBUNRUI_CODE_TXT);
                db.SetParam("GAIBU_SHOBUNRUI_CODE_TXT", SqlDbType.VarChar, wsMstPrm.GAIBU_SHOBUNRUI_CODE_TXT);
                db.SetParam("GAIBU_SAIBUNRUI_CODE_TXT", SqlDbType.VarChar, wsMstPrm.GAIBU_SAIBUNRUI_CODE_TXT);

                //データ取得
                result = db.ExecProcedure<UdtMstGaibuTanka>();

                // The same three-way status mapping as the tree read, using this operation's own
                // status constants.
                if (SqlServerConstant.RETURN_VALUE.OK == db.ReturnValue)
                {
                    if (0 == result.Count())  // データ0件
                    {
                        setStatus(ServiceStatusConstant.E055_GET_MST_GAIBU_TANKA_LIST.NO_DATA);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.E055_GET_MST_GAIBU_TANKA_LIST.OK);
                    }
                }
                else
                {
                    setStatus(ServiceStatusConstant.E055_GET_MST_GAIBU_TANKA_LIST.NG);
                }
            }
            return returnResponse(result);
        }

        /// <summary>
        /// 外部単価リスト登録
        /// </summary>
        /// <param name="editList">編集後の外部単価リスト</param>
        public void WriteMstGaibuTankaList(IEnumerable<UdtMstGaibuTanka> editList)
        {
            using (var db = getDataBaseAccess(typeof(WriteMstMainteGaibuTanka).Name, nameof(WriteMstGaibuTankaList)))
            {
                // The whole edited list becomes one DataTable and is sent as a single structured
                // table-valued parameter, so all rows reach the procedure in one call.
                db.SetParam("UdtMstGaibuTanka", SqlDbType.Structured, DataObjectUtility.List2DataTable(editList));
                db.ExecProcedure();

                if (SqlServerConstant.RETURN_VALUE.OK == db.ReturnValue)
                {
                    setStatus(ServiceStatusConstant.E055_WRITE_MST_GAIBU_TANKA_LIST.OK);
                }
                else
                {
                    setStatus(ServiceStatusConstant.E055_WRITE_MST_GAIBU_TANKA_LIST.NG);
                }
                // No rows are returned here, only the status set just above.
                returnResponse();
            }
        }
    }
}
