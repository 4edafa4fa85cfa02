/*
 * Reads and saves the expense B master rows (経費B), which are keyed by BUKEN_NO instead of a
 * generation number, and reads the same tree that K0E0_MstKeihi serves. Each method opens a
 * DataBaseAccess for one procedure type, binds parameters, executes, and maps ReturnValue to a
 * K0E0_MST_KEIHI_B or tree status. base.returnResponse is called only after the using block has
 * disposed the access object. For reads, an empty NORMAL result is reported as NO_DATA_ERROR.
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
    /// 経費B
    /// </summary>
    public class K0E0_MstKeihiB : KServiceBase, IK0E0_MstKeihiB {
        /// <summary>
        /// [GetMstKeihiBList]経費B情報取得
        /// </summary>
        /// <param name="buken_No">物件番号</param>
        /// <returns>経費B情報</returns>
        public IEnumerable<UdtMstKeihiB> GetMstKeihiBList(int? buken_No) {
            IEnumerable<UdtMstKeihiB> lstMstKeihiB;
            // The procedure is chosen by the ReadMstMainteKeihiBList type's name, and the second
            // argument carries this method's name.
            using (DataBaseAccess eloQCC5930001TblAccess = this.getDataBaseAccess(typeof(ReadMstMainteKeihiBList).Name, "GetMstKeihiBList")) {
                // buken_No may be null, and it is passed to SetParam as it is.
                eloQCC5930001TblAccess.SetParam("BUKEN_NO", SqlDbType.Int, buken_No);
                lstMstKeihiB = eloQCC5930001TblAccess.ExecProcedure<UdtMstKeihiB>();
                // Any ReturnValue other than NORMAL ends in FAILED, whatever its value.
                switch (eloQCC5930001TblAccess.ReturnValue) {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // An empty NORMAL result is set to NO_DATA_ERROR instead of SUCCESSED.
                        // Count() enumerates the returned sequence to find this.
                        if (lstMstKeihiB.Count() == 0) {
                            base.setStatus(ServiceStatusConstant.K0E0_MST_KEIHI_B.NO_DATA_ERROR);
                        }
                        else {
                            base.setStatus(ServiceStatusConstant.K0E0_MST_KEIHI_B.SUCCESSED);
                        }
                        break;
                    default:
                        base.setStatus(ServiceStatusConstant.K0E0_MST_KEIHI_B.FAILED);
                        break;
                }
            }
            // The list is returned even after FAILED, so callers have to check the status before
            // trusting its contents.
            return base.returnResponse(lstMstKeihiB);
        }

        /// <summary>
        /// [GetMstShuKaSaimokuTree]マスタメンテ画面_科目細目ツリー情報取得
        /// </summary>
        /// <param name="mstShumokuKamokuSaimokuKey">マスタメンテ画面_科目細目ツリー情報取得用キー情報</param>
        /// <returns>マスタメンテ画面_科目細目ツリー情報</returns>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> GetMstShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey) {
            IEnumerable<UdtShumokuKamokuSaimokuTree> lstMstShuKaSaimokuTree;
            // Same procedure type, parameters and status group as GetMstShuKaSaimokuTree in
            // K0E0_MstKeihi, so both services return the same tree for the same key.
            using (DataBaseAccess eloQCC5930001TblAccess = this.getDataBaseAccess(typeof(ReadMstMainteShuKaSaimokuTree).Name, "GetMstShuKaSaimokuTree")) {
                // Reading SEDAI_NO from the key dereferences it, so a null key throws
                // NullReferenceException here.
                eloQCC5930001TblAccess.SetParam("SEDAI_NO", SqlDbType.Int, mstShumokuKamokuSaimokuKey.SEDAI_NO);
                // The parameter list becomes a DataTable and is sent as a Structured
                // (table-valued) parameter.
                eloQCC5930001TblAccess.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm));
                lstMstShuKaSaimokuTree = eloQCC5930001TblAccess.ExecProcedure<UdtShumokuKamokuSaimokuTree>();
                // Statuses come from K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE, kept separate from the
                // K0E0_MST_KEIHI_B statuses.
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
        /// [WriteMstKeihiB]経費B情報登録
        /// </summary>
        /// <param name="mstKeihiB">経費B情報</param>
        public void WriteMstKeihiB(IEnumerable<UdtMstKeihiB> mstKeihiB) {
            using (DataBaseAccess eloQCC5930001TblAccess = this.getDataBaseAccess(typeof(WriteMstMainteKeihiB).Name, "WriteMstKeihiB")) {
                // BUKEN_NO for the whole save comes from the first row alone. For example, two
                // rows with BUKEN_NO 7 bind BUKEN_NO = 7 plus a two-row table. An empty sequence
                // makes First() throw InvalidOperationException, so at least one row is needed.
                int? BUKEN_NO = mstKeihiB.First().BUKEN_NO;
                eloQCC5930001TblAccess.SetParam("BUKEN_NO", SqlDbType.Int, BUKEN_NO);
                // All rows go in one table-valued parameter, so the whole set is written by a
                // single procedure call.
                eloQCC5930001TblAccess.SetParam("UdtMstKeihiB", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstKeihiB));
                // Nothing is read back. Only ReturnValue decides between SUCCESSED and FAILED.
                eloQCC5930001TblAccess.ExecProcedure();
                switch (eloQCC5930001TblAccess.ReturnValue) {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        base.setStatus(ServiceStatusConstant.K0E0_MST_KEIHI_B.SUCCESSED);
                        break;
                    default:
                        base.setStatus(ServiceStatusConstant.K0E0_MST_KEIHI_B.FAILED);
                        break;
                }
            }
            // No data is returned, only the status set in the switch.
            base.returnResponse();
        }
    }
}
