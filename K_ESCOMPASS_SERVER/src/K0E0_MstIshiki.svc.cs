/*
 * Maintains 意識 master data through three stored-procedure calls: two reads and one write. Each
 * method opens a DataBaseAccess for one Procedure type, sets its parameters, runs the procedure,
 * and maps the return value to a status with setStatus. It then passes any rows to returnResponse
 * after the using block has closed. The reads report NORMAL_NO_RESULT for a successful empty
 * result, NORMAL when rows come back, and WARN for any other return value. The write reports only
 * NORMAL or WARN, and it takes the generation number from the first record instead of from a
 * separate argument.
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
    /// Implements IK0E0_MstIshiki; every method sets its status before calling returnResponse.
    /// </summary>
    public class K0E0_MstIshiki : KServiceBase, IK0E0_MstIshiki
    {
        /// <summary>
        /// 意識マスタデータを取得する
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>意識マスタデータ</returns>
        public IEnumerable<UdtMstIshiki> GetMstIshikiList(int? sedai_No)
        {
            IEnumerable<UdtMstIshiki> lstMstIshiki;

            // typeof(...).Name gives the simple class name as a string, so renaming the Procedure
            // type changes the name getDataBaseAccess receives.
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.ReadMstMainteIshikiList).Name))
            {
                // 入力パラメータ設定
                dba.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);

                // プロシージャ実行
                lstMstIshiki = dba.ExecProcedure<UdtMstIshiki>();

                // Only RETURN_VALUE.NORMAL counts as success; any other value falls to default and
                // sets WARN, yet whatever ExecProcedure produced is still returned.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // Separates a successful empty read from a populated one: NORMAL with 0
                        // rows gives NORMAL_NO_RESULT, and NORMAL with 3 rows gives NORMAL.
                        if (lstMstIshiki.Count() == 0)
                        {
                            this.setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI.NORMAL_NO_RESULT);
                        }
                        else
                        {
                            this.setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI.NORMAL);
                        }
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI.WARN);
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

            // Only the key's MeishoTekiyoPrm list is sent, converted to a DataTable for the
            // Structured (table-valued) parameter; a null mstMeishoTekiyoKey throws
            // NullReferenceException when the list is read.
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.ReadMstMainteMeishoTekiyoTree).Name))
            {
                // 入力パラメータ設定
                dba.SetParam("UdtMeishoTekiyoPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstMeishoTekiyoKey.MeishoTekiyoPrm));

                // プロシージャ実行
                lstMstMeishoTekiyoTree = dba.ExecProcedure<UdtMeishoTekiyoTree>();

                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // Same mapping as the list read, but it uses the tree's own status
                        // constants, so callers tell the two operations apart by status.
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
        /// 意識マスタデータを保存する
        /// </summary>
        /// <param name="mstIshiki">意識マスタリスト</param>
        public void WriteMstIshiki(IEnumerable<UdtMstIshiki> mstIshiki)
        {
            // The whole list goes to the procedure in one call, once as a table-valued parameter
            // and once through its first record's SEDAI_NO.
            using (DataBaseAccess dba = this.getDataBaseAccess(typeof(Procedure.WriteMstMainteIshiki).Name))
            {
                // 入力パラメータ設定(1レコード目から世代番号を設定)
                int? sedai_No = mstIshiki.First().SEDAI_NO;
                // First() throws InvalidOperationException on an empty list, so at least one
                // record is required; the procedure receives only the first record's SEDAI_NO,
                // even if later records hold another value.
                dba.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);
                dba.SetParam("UdtMstIshiki", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstIshiki));

                // プロシージャ実行
                dba.ExecProcedure();

                // A write has no empty-result case, so NORMAL maps to NORMAL and anything else
                // maps to WARN.
                switch (dba.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI.NORMAL);
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI.WARN);
                        break;
                }
            }

            // Called without data because the write returns nothing; the status set above is all
            // it reports.
            this.returnResponse();
        }
    }
}
