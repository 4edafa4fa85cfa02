/*
 * Maintains 意識制御 master data per generation and reads the 種目科目細目 tree. Each method opens a
 * DataBaseAccess named after its Procedure type, sets parameters, runs the procedure, and maps the
 * return value to a status before returnResponse runs outside the using block. Reads give
 * NORMAL_NO_RESULT for a successful empty result, NORMAL for rows, and WARN for any other return
 * value. The write gives only NORMAL or WARN and takes SEDAI_NO from its first record. Unlike the
 * 明所適用 tree in the other services, this tree read sends a generation number along with its table
 * of search keys.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant;
using Procedure = K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Implements IK0E0_MstIshikiSeigyo; each method calls setStatus before returnResponse.
    /// </summary>
    public class K0E0_MstIshikiSeigyo : KServiceBase, IK0E0_MstIshikiSeigyo
    {
        /// <summary>
        /// 意識制御マスタデータを取得する
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>意識制御マスタデータ</returns>
        public IEnumerable<UdtMstIshikiSeigyo> GetMstIshikiSeigyoList(int? sedai_No)
        {
            IEnumerable<UdtMstIshikiSeigyo> lstMstIshikiSeigyo;

            // typeof(...).Name passes the simple class name, so the Procedure type's name decides
            // which procedure name getDataBaseAccess receives.
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.ReadMstMainteIshikiSeigyoList).Name))
            {
                // 入力パラメータ設定
                dba.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);

                // プロシージャ実行
                lstMstIshikiSeigyo = dba.ExecProcedure<UdtMstIshikiSeigyo>();

                // Only RETURN_VALUE.NORMAL is success; every other value sets WARN while the rows
                // from ExecProcedure are still returned.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // NORMAL with 0 rows sets NORMAL_NO_RESULT; NORMAL with 5 rows sets
                        // NORMAL.
                        if (lstMstIshikiSeigyo.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO.NORMAL_NO_RESULT);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO.NORMAL);
                        }
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO.WARN);
                        break;
                }
            }

            return this.returnResponse(lstMstIshikiSeigyo);
        }

        /// <summary>
        /// 種目科目細目ツリーを取得する
        /// </summary>
        /// <param name="mstShumokuKamokuSaimokuKey">種目科目細目検索キー</param>
        /// <returns>種目科目細目ツリー</returns>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> GetMstShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey)
        {
            IEnumerable<UdtShumokuKamokuSaimokuTree> lstMstShuKaSaimokuTree;

            // Both parameters come from the one key object, so a null mstShumokuKamokuSaimokuKey
            // throws NullReferenceException before the procedure runs.
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.ReadMstMainteShuKaSaimokuTree).Name))
            {
                // 入力パラメータ設定
                dba.SetParam("SEDAI_NO", SqlDbType.Int, mstShumokuKamokuSaimokuKey.SEDAI_NO);
                // The search list is converted to a DataTable because a Structured parameter
                // carries a table-valued argument; it is sent alongside the scalar SEDAI_NO.
                dba.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm));

                // プロシージャ実行
                lstMstShuKaSaimokuTree = dba.ExecProcedure<UdtShumokuKamokuSaimokuTree>();

                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // The tree read has its own K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE statuses,
                        // separate from the master list read, with the same empty/non-empty split
                        // on success.
                        if (lstMstShuKaSaimokuTree.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.NORMAL_NO_RESULT);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.NORMAL);
                        }
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.WARN);
                        break;
                }
            }

            return this.returnResponse(lstMstShuKaSaimokuTree);
        }

        /// <summary>
        /// 意識制御マスタデータを保存する
        /// </summary>
        /// <param name="mstIshikiSeigyo">意識制御マスタリスト</param>
        public void WriteMstIshikiSeigyo(IEnumerable<UdtMstIshikiSeigyo> mstIshikiSeigyo)
        {
            // All records are written in one procedure call: the list goes as a table-valued
            // parameter and its first record provides the scalar SEDAI_NO.
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.WriteMstMainteIshikiSeigyo).Name))
            {
                // 入力パラメータ設定(1レコード目から世代番号を設定)
                int? sedai_No = mstIshikiSeigyo.First().SEDAI_NO;
                // First() throws InvalidOperationException on an empty list, so at least one
                // record must be supplied; records after the first do not affect the SEDAI_NO
                // sent.
                dba.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);
                dba.SetParam("UdtMstIshikiSeigyo", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstIshikiSeigyo));

                // プロシージャ実行
                dba.ExecProcedure();

                // The write has no empty-result branch: NORMAL maps to NORMAL, and every other
                // return value maps to WARN.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO.NORMAL);
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO.WARN);
                        break;
                }
            }

            // Called with no data because nothing is returned to the caller; only the status
            // chosen above is reported.
            this.returnResponse();
        }
    }
}
