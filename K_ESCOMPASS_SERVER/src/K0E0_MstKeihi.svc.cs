/*
 * Reads and saves the expense master rows (経費) and the tree returned by GetMstShuKaSaimokuTree,
 * with one stored-procedure call per method. Every method follows the same steps: open a
 * DataBaseAccess from getDataBaseAccess, bind parameters, execute, turn ReturnValue into a status
 * with base.setStatus, then call base.returnResponse. That call comes after the using block, so
 * the access object is already disposed. For reads, a NORMAL return with no rows is NO_DATA_ERROR
 * and a NORMAL return with rows is SUCCESSED. Any other return value gives FAILED.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;

namespace K_ESCOMPASS_SERVER {
    /// <summary>
    /// 経費
    /// </summary>
    public class K0E0_MstKeihi : KServiceBase, IK0E0_MstKeihi {
        /// <summary>
        /// [GetMstKeihiList]経費情報取得
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>経費情報</returns>
        public IEnumerable<UdtMstKeihi> GetMstKeihiList(int? sedai_No) {
            IEnumerable<UdtMstKeihi> lstMstKeihi;
            // The procedure is picked by the name of the ReadMstMainteKeihiList type, not by a
            // string literal, and the second argument passes this method's name.
            using (DataBaseAccess eloQCC5930001TblAccess = this.getDataBaseAccess(typeof(ReadMstMainteKeihiList).Name, "GetMstKeihiList")) {
                // sedai_No is nullable, and it goes to SetParam unchanged, null included.
                eloQCC5930001TblAccess.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);
                lstMstKeihi = eloQCC5930001TblAccess.ExecProcedure<UdtMstKeihi>();
                // Only RETURN_VALUE.NORMAL counts as success; every other return value falls
                // through to default and sets FAILED.
                switch (eloQCC5930001TblAccess.ReturnValue) {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // Count() enumerates the result. An empty NORMAL result is marked
                        // NO_DATA_ERROR instead of SUCCESSED, so callers can tell "nothing found"
                        // apart from a loaded list.
                        if (lstMstKeihi.Count() == 0) {
                            base.setStatus(ServiceStatusConstant.K0E0_MST_KEIHI.NO_DATA_ERROR);
                        }
                        else {
                            base.setStatus(ServiceStatusConstant.K0E0_MST_KEIHI.SUCCESSED);
                        }
                        break;
                    default:
                        base.setStatus(ServiceStatusConstant.K0E0_MST_KEIHI.FAILED);
                        break;
                }
            }
            // The list goes to returnResponse in every branch, even FAILED, so only the status set
            // above tells the caller whether the list can be used.
            return base.returnResponse(lstMstKeihi);
        }

        /// <summary>
        /// [GetMstShuKaSaimokuTree]マスタメンテ画面_科目細目ツリー情報取得
        /// </summary>
        /// <param name="mstShumokuKamokuSaimokuKey">マスタメンテ画面_科目細目ツリー情報取得用キー情報</param>
        /// <returns>マスタメンテ画面_科目細目ツリー情報</returns>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> GetMstShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey) {
            IEnumerable<UdtShumokuKamokuSaimokuTree> lstMstShuKaSaimokuTree;
            using (DataBaseAccess eloQCC5930001TblAccess = this.getDataBaseAccess(typeof(ReadMstMainteShuKaSaimokuTree).Name, "GetMstShuKaSaimokuTree")) {
                // The key object is dereferenced here, so a null mstShumokuKamokuSaimokuKey throws
                // NullReferenceException before any procedure runs.
                eloQCC5930001TblAccess.SetParam("SEDAI_NO", SqlDbType.Int, mstShumokuKamokuSaimokuKey.SEDAI_NO);
                // SqlDbType.Structured sends the parameter list as a table-valued parameter, after
                // DataObjectUtility.List2DataTable has turned it into a DataTable.
                eloQCC5930001TblAccess.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm));
                lstMstShuKaSaimokuTree = eloQCC5930001TblAccess.ExecProcedure<UdtShumokuKamokuSaimokuTree>();
                // The statuses here come from the K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE group, not
                // from K0E0_MST_KEIHI, so tree results are reported apart from expense list
                // results.
                switch (eloQCC5930001TblAccess.ReturnValue) {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (lstMstShuKaSaimokuTree.Count() == 0) {
                            base.setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.NO_DATA_ERROR);
                        }
                        else {
                            base.setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.SUCCESSED);
                        }
                        break;
                    default:
                        base.setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.FAILED);
                        break;
                }
            }
            return base.returnResponse(lstMstShuKaSaimokuTree);
        }

        /// <summary>
        /// [WriteMstKeihi]経費情報登録
        /// </summary>
        /// <param name="mstKeihi">経費情報</param>
        public void WriteMstKeihi(IEnumerable<UdtMstKeihi> mstKeihi) {
            using (DataBaseAccess eloQCC5930001TblAccess = this.getDataBaseAccess(typeof(WriteMstMainteKeihi).Name, "WriteMstKeihi")) {
                // The batch's SEDAI_NO is taken from the first element only and bound as a scalar
                // next to the full table. For example, rows with SEDAI_NO 3 and 3 bind SEDAI_NO =
                // 3 plus a two-row table. First() throws InvalidOperationException on an empty
                // sequence, so at least one row is needed.
                int? SEDAI_NO = mstKeihi.First().SEDAI_NO;
                eloQCC5930001TblAccess.SetParam("SEDAI_NO", SqlDbType.Int, SEDAI_NO);
                eloQCC5930001TblAccess.SetParam("UdtMstKeihi", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstKeihi));
                // No result set is read. Success is judged only from ReturnValue, so this write
                // has no NO_DATA case.
                eloQCC5930001TblAccess.ExecProcedure();
                switch (eloQCC5930001TblAccess.ReturnValue) {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        base.setStatus(ServiceStatusConstant.K0E0_MST_KEIHI.SUCCESSED);
                        break;
                    default:
                        base.setStatus(ServiceStatusConstant.K0E0_MST_KEIHI.FAILED);
                        break;
                }
            }
            // Called with no payload, so the caller gets back only the status set above.
            base.returnResponse();
        }
    }
}
