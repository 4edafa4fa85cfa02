/*
 * Serves two generic master tables, name masters and numeric masters. Each table has a summary
 * list read, a detail list read and a write of the detail screen's edits. Every method opens a
 * DataBaseAccess for one procedure in a using block, executes it, translates db.ReturnValue into a
 * status constant with setStatus, and calls returnResponse after the block. The name methods all
 * report through the K0B0_MST_HANYO_MEISHO group and the numeric methods through
 * K0B0_MST_HANYO_SUCHI, so the list, detail and write results of one table share the same status
 * set. Reads take no parameters; writes pass the whole edited list as one table.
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
    /// 汎用名称マスタに関連するサービスの実装
    /// </summary>
    public class K0B0_MstHanyoMeisho : KServiceBase, IK0B0_MstHanyoMeisho
    {
        #region 汎用名称

        /// <summary>
        /// 汎用名称マスタを取得する
        /// </summary>
        /// <returns>汎用名称マスタ</returns>
        public System.Collections.Generic.IEnumerable<global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHanyoMeisho> GetMstHanyoMeishoList()
        {
            System.Collections.Generic.IEnumerable<UdtMstHanyoMeisho> retData;

            // This is the summary list procedure. The detail method below calls a different
            // procedure but returns the same row type, UdtMstHanyoMeisho.
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadMstMainteHanyoMeishoList).Name))
            {
                retData = db.ExecProcedure<UdtMstHanyoMeisho>();

                //結果コードの判定
                switch (db.ReturnValue)
                {
                    // A normal end is split by row count: zero rows gives NOT_FOUND, otherwise
                    // GET_SUCCESS.
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        //引数指定に該当するデータなし
                        if (retData.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.NOT_FOUND);
                        }
                        //データあり
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.GET_SUCCESS);
                        }

                        break;

                    // Any other return value gives ERROR, and retData is still returned after the
                    // block.
                    default:
                        this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.ERROR);
                        break;
                }
            }

            return this.returnResponse(retData);
        }

        /// <summary>
        /// 汎用名称マスタ（詳細）を取得する
        /// </summary>
        /// <returns>汎用名称マスタ</returns>
        public System.Collections.Generic.IEnumerable<global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHanyoMeisho> GetMstHanyoMeishoDetailList()
        {
            System.Collections.Generic.IEnumerable<UdtMstHanyoMeisho> retData;

            // The flow matches GetMstHanyoMeishoList and only the procedure differs, so a caller
            // can't tell summary from detail by status alone.
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadMstMainteHanyoMeishoDetailList).Name))
            {
                retData = db.ExecProcedure<UdtMstHanyoMeisho>();

                //結果コードの判定
                switch (db.ReturnValue)
                {
                    // Count() enumerates the result while db is still open, inside the using
                    // block.
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        //引数指定に該当するデータなし
                        if (retData.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.NOT_FOUND);
                        }
                        //データあり
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.GET_SUCCESS);
                        }

                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.ERROR);
                        break;
                }
            }

            return this.returnResponse(retData);
        }

        /// <summary>
        /// 汎用名称マスタ（詳細）保守画面で行われた編集内容をDBに反映    
        /// </summary>
        /// <param name="mstHanyoMeishoList">汎用名称マスタ(詳細)</param>
        public void WriteMstHanyoMeisho(System.Collections.Generic.IEnumerable<global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHanyoMeisho> mstHanyoMeishoList)
        {
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(WriteMstMainteHanyoMeishoDetail).Name))
            {
                // The edited detail rows are converted by List2DataTable and sent whole as a
                // structured (table-valued) parameter named UdtMstHanyoMeisho.
                db.SetParam("UdtMstHanyoMeisho", System.Data.SqlDbType.Structured, mstHanyoMeishoList.List2DataTable());
                // No rows are read back; the status depends only on ReturnValue.
                db.ExecProcedure();

                //結果コードの判定
                switch (db.ReturnValue)
                {
                    // EDIT_SUCCESS shares the HANYO_MEISHO group with the read statuses above.
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.EDIT_SUCCESS);
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.ERROR);
                        break;
                }
            }
            // Runs after db is disposed and returns no payload.
            this.returnResponse();
        }

        #endregion 汎用名称

        #region 汎用数値

        /// <summary>
        /// 汎用数値マスタを取得する
        /// </summary>
        /// <returns>汎用数値マスタ</returns>
        public System.Collections.Generic.IEnumerable<global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHanyoSuchi> GetMstHanyoSuchiList()
        {
            System.Collections.Generic.IEnumerable<UdtMstHanyoSuchi> retData;

            // This is the numeric summary list. It follows the same pattern as the name methods,
            // with UdtMstHanyoSuchi rows and the HANYO_SUCHI status group.
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadMstMainteHanyoSuchiList).Name))
            {
                retData = db.ExecProcedure<UdtMstHanyoSuchi>();

                //結果コードの判定
                switch (db.ReturnValue)
                {
                    // For example, a normal end with an empty result gives NOT_FOUND, and a normal
                    // end with rows gives GET_SUCCESS.
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        //引数指定に該当するデータなし
                        if (retData.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_SUCHI.NOT_FOUND);
                        }
                        //データあり
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_SUCHI.GET_SUCCESS);
                        }

                        break;

                    // Non-normal ends give ERROR regardless of retData.
                    default:
                        this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_SUCHI.ERROR);
                        break;
                }
            }

            return this.returnResponse(retData);
        }

        /// <summary>
        /// 汎用数値マスタ（詳細）を取得する
        /// </summary>
        /// <returns>汎用数値マスタ</returns>
        public System.Collections.Generic.IEnumerable<global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHanyoSuchi> GetMstHanyoSuchiDetailList()
        {
            System.Collections.Generic.IEnumerable<UdtMstHanyoSuchi> retData;

            // This is the detail read for the numeric master. It has its own procedure but the
            // same row type and statuses as the summary read.
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(ReadMstMainteHanyoSuchiDetailList).Name))
            {
                retData = db.ExecProcedure<UdtMstHanyoSuchi>();

                //結果コードの判定
                switch (db.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        //引数指定に該当するデータなし
                        if (retData.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_SUCHI.NOT_FOUND);
                        }
                        //データあり
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_SUCHI.GET_SUCCESS);
                        }

                        break;

                    // Any other return value is ERROR, and retData is still passed to
                    // returnResponse.
                    default:
                        this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_SUCHI.ERROR);
                        break;
                }
            }

            return this.returnResponse(retData);
        }

        /// <summary>
        /// 汎用数値マスタ（詳細）保守画面で行われた編集内容をDBに反映    
        /// </summary>
        /// <param name="mstHanyoSuchiList">汎用数値マスタ(詳細)</param>
        public void WriteMstHanyoSuchi(System.Collections.Generic.IEnumerable<global::K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHanyoSuchi> mstHanyoSuchiList)
        {
            using (DataBaseAccess db = this.getDataBaseAccess(typeof(WriteMstMainteHanyoSuchiDetail).Name))
            {
                // The whole edited numeric list goes as one structured parameter built by
                // List2DataTable.
                db.SetParam("UdtMstHanyoSuchi", System.Data.SqlDbType.Structured, mstHanyoSuchiList.List2DataTable());
                // Result rows are not requested; ReturnValue alone decides between EDIT_SUCCESS
                // and ERROR.
                db.ExecProcedure();

                //結果コードの判定
                switch (db.ReturnValue)
                {
                    // Only NORMAL_END counts as a successful write.
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_SUCHI.EDIT_SUCCESS);
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0B0_MST_HANYO_SUCHI.ERROR);
                        break;
                }
            }
            // Nothing is returned; the status set above carries the outcome.
            this.returnResponse();
        }

        #endregion 汎用数値
    }
}
