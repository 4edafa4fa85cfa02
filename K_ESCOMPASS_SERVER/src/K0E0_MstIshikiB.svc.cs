/*
 * Maintains 意識 master data per property (物件) instead of per generation, keyed by BUKEN_NO. A list
 * read, a tree read and a write each wrap one stored procedure: parameters are set, the procedure
 * runs, and its return value becomes a status through setStatus. Then returnResponse runs outside
 * the using block. The reads report NORMAL_NO_RESULT for a successful empty result, NORMAL for
 * rows, and WARN otherwise. The write reports only NORMAL or WARN, and it takes the property
 * number from the first record it is given.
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
    /// Implements IK0E0_MstIshikiB; its status constants come from K0E0_MST_ISHIKI_B, except for
    /// the tree read.
    /// </summary>
    public class K0E0_MstIshikiB : KServiceBase, IK0E0_MstIshikiB
    {

        /// <summary>
        /// 意識（物件）マスタデータを取得する
        /// </summary>
        /// <param name="buken_No">物件番号</param>
        /// <returns>意識（物件）マスタデータ</returns>
        public IEnumerable<UdtMstIshikiB> GetMstIshikiBList(int? buken_No)
        {
            IEnumerable<UdtMstIshikiB> lstMstIshiki;

            // The procedure name comes from the Procedure type's simple class name; the access
            // object is disposed before returnResponse runs.
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.ReadMstMainteIshikiBList).Name))
            {
                // 入力パラメータ設定
                dba.SetParam("BUKEN_NO", SqlDbType.Int, buken_No);

                // プロシージャ実行
                lstMstIshiki = dba.ExecProcedure<UdtMstIshikiB>();

                // Any return value other than NORMAL is treated as a warning, whatever its cause,
                // and the rows obtained are still passed on.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // For example, NORMAL with no rows yields NORMAL_NO_RESULT, and NORMAL
                        // with two rows yields NORMAL.
                        if (lstMstIshiki.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI_B.NORMAL_NO_RESULT);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI_B.NORMAL);
                        }
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI_B.WARN);
                        break;
                }
            }

            return this.returnResponse(lstMstIshiki);
        }

        /// <summary>
        /// 明所適用ツリーを取得する
        /// </summary>
        /// <param name="mstMeishoTekiyoKey">明所適用検索キー</param>
        /// <returns>明所適用ツリー</returns>
        public IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey)
        {
            IEnumerable<UdtMeishoTekiyoTree> lstMstMeishoTekiyoTree;

            // Uses the same procedure, parameter and K0E0_GET_MEISHO_TEKIYO_TREE statuses as
            // K0E0_MstIshiki.GetMstMeishoTekiyoTree, so the tree does not depend on a property
            // number; a null key throws when MeishoTekiyoPrm is read.
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.ReadMstMainteMeishoTekiyoTree).Name))
            {
                // 入力パラメータ設定
                dba.SetParam("UdtMeishoTekiyoPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstMeishoTekiyoKey.MeishoTekiyoPrm));

                // プロシージャ実行
                lstMstMeishoTekiyoTree = dba.ExecProcedure<UdtMeishoTekiyoTree>();

                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // The empty check runs only on success, so a failed call reports WARN even
                        // when it returned no rows.
                        if (lstMstMeishoTekiyoTree.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.NORMAL_NO_RESULT);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.NORMAL);
                        }
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.WARN);
                        break;
                }
            }

            return this.returnResponse(lstMstMeishoTekiyoTree);
        }

        /// <summary>
        /// 意識（物件）マスタデータを保存する
        /// </summary>
        /// <param name="mstIshikiB">意識（物件）マスタリスト</param>
        public void WriteMstIshikiB(IEnumerable<UdtMstIshikiB> mstIshikiB)
        {
            // The records travel as a DataTable in a table-valued parameter, together with a
            // scalar BUKEN_NO taken from the list itself.
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.WriteMstMainteIshikiB).Name))
            {
                // 入力パラメータ設定(1レコード目から物件番号を設定)
                int? buken_No = mstIshikiB.First().BUKEN_NO;
                // First() throws InvalidOperationException on an empty list; only the first
                // record's BUKEN_NO reaches the procedure, even if other records carry a different
                // number.
                dba.SetParam("BUKEN_NO", SqlDbType.Int, buken_No);
                dba.SetParam("UdtMstIshikiB", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstIshikiB));

                // プロシージャ実行
                dba.ExecProcedure();

                // A write has no no-result status: NORMAL stays NORMAL, and anything else becomes
                // WARN.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI_B.NORMAL);
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI_B.WARN);
                        break;
                }
            }

            // No data is returned for a write; the response rests on the status set just before.
            this.returnResponse();
        }
    }
}
