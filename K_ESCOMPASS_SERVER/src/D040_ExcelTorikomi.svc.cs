/*
 * Serves the Excel import settings: it lists them, registers one and deletes one, each through a
 * single stored procedure call. Every method maps the procedure's return value to a SUCCESS or
 * ERROR status for its own operation and passes its result through returnResponse.
 */
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using System;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_SERVER
{
    [System.ServiceModel.ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    public partial class D040_ExcelTorikomi : KServiceBase, ID040_ExcelTorikomi
    {
        #region サーバーメソッド

        /// <summary>
        /// エクセル取込リストを取得します。
        /// </summary>
        public IEnumerable<UdtExcelTorikomi> GetExcelTorikomiList(bool ver3flg)
        {
            IEnumerable<UdtExcelTorikomi> retList;
            // getDataBaseAccess receives the type's name as a string, so renaming
            // ReadExcelTorikomiList changes the name passed.
            using (var access = this.getDataBaseAccess(typeof(ReadExcelTorikomiList).Name))
            {
                access.SetParam("VER3_FLG", System.Data.SqlDbType.Bit, ver3flg);
                retList = access.ExecProcedure<UdtExcelTorikomi>();

                switch (access.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        this.setStatus(ServiceStatusConstant.D040_EXCEL_TORIKOMI_GET_EXCEL_TORIKOMI_LIST.SUCCESS);
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.D040_EXCEL_TORIKOMI_GET_EXCEL_TORIKOMI_LIST.ERROR);
                        break;
                }
            }
            // The list is returned whatever the return value was; only the status shows a caller
            // that the call failed.
            return this.returnResponse(retList);
        }

        /// <summary>
        /// エクセル取込設定を登録します。
        /// </summary>
        /// <param name="excelTorikomi">エクセル取込ユーザー型</param>
        /// <returns>設定NO</returns>
        public UdtExcelSeteiNoRet WriteExcelTorikomiSetei(UdtExcelTorikomi excelTorikomi)
        {
            IEnumerable<UdtExcelSeteiNoRet> retExcelSeteiNO;

            using (var access = this.getDataBaseAccess(typeof(WriteExcelTorikomi).Name))
            {
                // The single setting is wrapped in a one-element array so List2DataTable can turn
                // it into a one-row table for the structured parameter.
                var excelTorikomiList = new[] { excelTorikomi };
                access.SetParam("UdtExcelTorikomi", System.Data.SqlDbType.Structured, excelTorikomiList.List2DataTable());
                retExcelSeteiNO = access.ExecProcedure<UdtExcelSeteiNoRet>();

                switch (access.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        // A successful call that yields no row counts as failure: the switch falls
                        // out, and the code after it sets ERROR and returns null.
                        if (retExcelSeteiNO.Count() > 0)
                        {
                            this.setStatus(ServiceStatusConstant.D040_EXCEL_TORIKOMI_WRITE_EXCEL_TORIKOMI_SETEI.SUCCESS);
                            // Only the first returned row is used when several come back.
                            return this.returnResponse(retExcelSeteiNO.First());
                        }
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.D040_EXCEL_TORIKOMI_WRITE_EXCEL_TORIKOMI_SETEI.ERROR);
                        return this.returnResponse((UdtExcelSeteiNoRet)null);
                }
                this.setStatus(ServiceStatusConstant.D040_EXCEL_TORIKOMI_WRITE_EXCEL_TORIKOMI_SETEI.ERROR);
                return this.returnResponse((UdtExcelSeteiNoRet)null);
            }
        }

        /// <summary>
        /// エクセル取込設定を削除します。
        /// </summary>
        /// <param name="searchKey">取込設定番号</param>
        public void DeleteExcelTorikomiSetei(UdtKeyNoPrm searchKey)
        {

            using (var access = this.getDataBaseAccess(typeof(DeleteExcelTorikomi).Name))
            {
                // The single key is wrapped the same way as in the write, giving a one-row
                // structured parameter.
                var searchKeyList = new[] { searchKey };
                access.SetParam("UdtKeyNoPrm", System.Data.SqlDbType.Structured, searchKeyList.List2DataTable());
                access.ExecProcedure();

                switch (access.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.SUCCESS:
                        this.setStatus(ServiceStatusConstant.D040_EXCEL_TORIKOMI_DELETE_EXCEL_TORIKOMI_SETEI.SUCCESS);
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.D040_EXCEL_TORIKOMI_DELETE_EXCEL_TORIKOMI_SETEI.ERROR);
                        break;
                }
            }
            // This runs after the using block has disposed the database access, unlike the D090
            // writes, which respond inside it.
            this.returnResponse();
        }
        #endregion
    }
}
