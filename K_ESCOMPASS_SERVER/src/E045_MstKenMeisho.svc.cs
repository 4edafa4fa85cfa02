/*
 * Reads and writes a name master for a given generation number. The two reads each bind their
 * inputs and run one stored procedure, and the rows come back through returnResponse. The write
 * sends the whole batch of rows to another procedure as one structured table parameter. Every
 * method runs in the same order: open a DataBaseAccess, bind parameters, execute, turn ReturnValue
 * into a status with setStatus, then call returnResponse after the using block has disposed the
 * access. A read reports NODATA for a normal return with zero rows, SUCCESS for one or more rows,
 * and FAILURE for anything else.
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
    /// 検名称WEBサービスクラス
    /// </summary>
    public class E045_MstKenMeisho : KServiceBase, IE045_MstKenMeisho
    {
        #region パブリック メソッド

        /// <summary>
        /// 検名称一覧データを取得します
        /// </summary>
        /// <param name="sedai_No">世代No</param>
        /// <returns>検名称一覧データ</returns>
        public IEnumerable<UdtMstKenMeisho> GetMstKenMeishoList(int? sedai_No)
        {
            IEnumerable<UdtMstKenMeisho> result;

            // The procedure name is the type name of ReadMstMainteKenMeishoList. The other two
            // arguments are the caller's method name and a source path, passed as plain text.
            using (DataBaseAccess accessKen = getDataBaseAccess(typeof(ReadMstMainteKenMeishoList).Name,
                "GetMstKenMeishoList", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E045_MstKenMeisho.svc.cs"))
            {
                // A null sedai_No is handed to SetParam unchanged, and DataBaseAccess decides how
                // it is bound.
                accessKen.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);
                result = accessKen.ExecProcedure<UdtMstKenMeisho>();
                switch (accessKen.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // A NORMAL return with no rows is reported as NODATA, not FAILURE, so an
                        // empty generation can be told apart from a procedure error. For example,
                        // 0 rows gives NODATA and 3 rows gives SUCCESS.
                        if (result.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.E045_GET_MST_KEN_MEISHO_LIST.NODATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.E045_GET_MST_KEN_MEISHO_LIST.SUCCESS);
                        }
                        break;

                    // Any return value other than NORMAL ends here. Whatever result holds is still
                    // passed to returnResponse below.
                    default:
                        setStatus(ServiceStatusConstant.E045_GET_MST_KEN_MEISHO_LIST.FAILURE);
                        break;
                }
            }
            return returnResponse(result);
        }

        /// <summary>
        /// 品目科目細目ツリーデータを取得します
        /// </summary>
        /// <param name="mstShumokuKamokuSaimokuKey">検索条件</param>
        /// <returns>品目科目細目ツリーデータ</returns>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> GetShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey)
        {
            IEnumerable<UdtShumokuKamokuSaimokuTree> result;

            using (DataBaseAccess accessKen = getDataBaseAccess(typeof(ReadMstMainteShuKaSaimokuTree).Name,
                "GetShuKaSaimokuTree", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E045_MstKenMeisho.svc.cs"))
            {
                accessKen.SetParam("SEDAI_NO", SqlDbType.Int, mstShumokuKamokuSaimokuKey.SEDAI_NO);
                // The key's list of filter items becomes a DataTable, so it travels as one
                // table-valued parameter next to the generation number.
                accessKen.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm));
                result = accessKen.ExecProcedure<UdtShumokuKamokuSaimokuTree>();
                switch (accessKen.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (result.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.E045_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.NODATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.E045_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.SUCCESS);
                        }
                        break;

                    default:
                        setStatus(ServiceStatusConstant.E045_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.FAILURE);
                        break;
                }
            }
            return returnResponse(result);
        }

        /// <summary>
        /// 検名称を更新します
        /// </summary>
        /// <param name="mstKenMeisho"></param>
        public void WriteMstMainteKenMeisho(IEnumerable<UdtMstKenMeisho> mstKenMeisho)
        {
            using (DataBaseAccess accessKen = getDataBaseAccess(typeof(K_ESCOMPASS_SERVER_LIB.Constant.Procedure.WriteMstMainteKenMeisho).Name, "WriteMstMainteKenMeisho", "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\E045_MstKenMeisho.svc.cs"))
            {
                // One procedure call receives every row, so one ReturnValue covers the whole
                // batch, and there is no NODATA case.
                accessKen.SetParam("UdtMstKenMeisho", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstKenMeisho));
                accessKen.ExecProcedure();

                switch (accessKen.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(ServiceStatusConstant.E045_WRITE_MST_KEN_MEISHO.SUCCESS);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.E045_WRITE_MST_KEN_MEISHO.FAILURE);
                        break;
                }
            }
            // Called with no argument because this method returns nothing. It runs after setStatus
            // has recorded the outcome.
            returnResponse();
        }

        #endregion
    }
}
