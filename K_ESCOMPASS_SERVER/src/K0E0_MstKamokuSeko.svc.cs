/*
 * Three service operations cover a list of settings selected by generation number (SEDAI_NO): read
 * the list, read a key-driven tree, and write the list back. Each one opens a database accessor
 * named after a stored procedure and the calling method, binds its parameters, runs the procedure,
 * and maps the return value to a status in the K0E0_MST_KAMOKU_SEKO group or the shared tree
 * group. For reads, a NORMAL return with zero rows counts as no data, not as failure. The write
 * takes a wrapper holding SEDAI_NO and two lists, and sends each list as its own table-valued
 * parameter in a single procedure call.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

namespace K_ESCOMPASS_SERVER
{

    /// <summary>
    /// 科目施工ツリー一覧設定一覧に関するサービスを提供します。
    /// </summary>
    public class K0E0_MstKamokuSeko : KServiceBase, IK0E0_MstKamokuSeko
    {

        /// <summary>
        /// マスタ設定の科目施工設定一覧の情報を返します。
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>Response科目施工データ型</returns>
        public IEnumerable<UdtMstKamokuSeko> GetMstKamokuSekoList(int? sedai_No)
        {
            // Kept outside the using block so the return after the block can still reach it.
            IEnumerable<UdtMstKamokuSeko> resMstKamokuSekoList;

            // Disposal at the end of the using block happens on both normal exit and exception.
            using ( var db = getDataBaseAccess(typeof(ReadMstMainteKamokuSekoList).Name,
                System.Reflection.MethodInfo.GetCurrentMethod().Name) )
            {
                // SP(ReadMstMainteKamokuSekoList)
                db.SetParam(ReadMstMainteKamokuSekoList.PrmName.SEDAI_NO, SqlDbType.Int,
                    sedai_No);

                // The rows are fetched first, and ReturnValue is then read from the same accessor,
                // so this call must come before the checks.
                resMstKamokuSekoList = db.ExecProcedure<UdtMstKamokuSeko>();

                if ( db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL )
                {
                    // A NORMAL return with an empty result is reported as K0E0_GET_NODATA. For
                    // example, zero rows gives NODATA and five rows give K0E0_GET_SUCCESS.
                    if ( resMstKamokuSekoList.Count() == 0 )
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_KAMOKU_SEKO.K0E0_GET_NODATA);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_KAMOKU_SEKO.K0E0_GET_SUCCESS);
                    }
                }
                else
                {
                    // A non-NORMAL return value gives K0E0_GET_FAIL regardless of the row count.
                    setStatus(ServiceStatusConstant.K0E0_MST_KAMOKU_SEKO.K0E0_GET_FAIL);
                }
            }

            // The list is returned under every status, so callers have to inspect the status to
            // tell failure from data.
            return returnResponse(resMstKamokuSekoList);
        }

        /// <summary>
        /// マスタ設定に科目施工ツリー情報を返します。
        /// </summary>
        /// <param name="mstShumokuKamokuSaimokuKey">科目細目キー情報クラス</param>
        /// <returns>Response科目施工細目階層クラス</returns>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> GetMstShuKaSaimokuTree(
            WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey)
        {
            IEnumerable<UdtShumokuKamokuSaimokuTree> resMstShumokuKamokuSaimokuTree;

            using ( var db = getDataBaseAccess(typeof(ReadMstMainteShuKaSaimokuTree).Name,
                System.Reflection.MethodInfo.GetCurrentMethod().Name) )
            {
                // SP(ReadMstMainteShuKaSaimokuTree)
                db.SetParam(ReadMstMainteShuKaSaimokuTree.PrmName.SEDAI_NO, SqlDbType.Int,
                    mstShumokuKamokuSaimokuKey.SEDAI_NO);
                // ShumokuKamokuSaimokuPrm is turned into a DataTable and bound as Structured. The
                // procedure and status group are the same ones used by the tree read of the other
                // two list services.
                db.SetParam(ReadMstMainteShuKaSaimokuTree.PrmName.UdtShumokuKamokuSaimokuPrm,
                    SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtShumokuKamokuSaimokuPrm>(
                        mstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm));

                // A NORMAL return with zero tree rows gives GET_NODATA, rows give GET_SUCCESS, and
                // any other return value gives GET_FAIL.
                resMstShumokuKamokuSaimokuTree = db.ExecProcedure<UdtShumokuKamokuSaimokuTree>();

                if ( db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL )
                {
                    if ( resMstShumokuKamokuSaimokuTree.Count() == 0 )
                    {
                        setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.GET_NODATA);
                    }
                    else
                    {
                        setStatus(
                            ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.GET_SUCCESS);
                    }
                }
                else
                {
                    setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.GET_FAIL);
                }
            }

            return returnResponse(resMstShumokuKamokuSaimokuTree);
        }

        /// <summary>
        /// 科目施工ツリー一覧情報を更新します。
        /// </summary>
        /// <param name="mstKamokuSeko">科目施工マスタ設定</param>
        public void WriteMstKamokuSeko(WsMstMainteKamokuSeko mstKamokuSeko)
        {
            // The wrapper must be non-null, since its SEDAI_NO and both lists are read while
            // parameters are bound.
            using ( var db = getDataBaseAccess(typeof(WriteMstMainteKamokuSeko).Name,
                System.Reflection.MethodInfo.GetCurrentMethod().Name) )
            {
                // SP(WriteMstMainteKamokuSeko)
                db.SetParam(WriteMstMainteKamokuSeko.PrmName.SEDAI_NO, SqlDbType.Int,
                    mstKamokuSeko.SEDAI_NO);
                // The key rows and the setting rows below are converted separately and bound as
                // two table-valued parameters of the same procedure call.
                db.SetParam(WriteMstMainteKamokuSeko.PrmName.UdtShumokuKamokuSaimokuPrm,
                    SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtShumokuKamokuSaimokuPrm>(
                        mstKamokuSeko.ShumokuKamokuSaimokuPrm));
                // KamokuSekoPrm carries the setting rows. Together with the key table and
                // SEDAI_NO, it is everything the write procedure receives.
                db.SetParam(WriteMstMainteKamokuSeko.PrmName.UdtMstKamokuSeko,
                    SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtMstKamokuSeko>(mstKamokuSeko.KamokuSekoPrm));
                

                // No rows are read back, so ReturnValue alone selects K0E0_UPD_SUCCESS or
                // K0E0_UPD_FAIL.
                db.ExecProcedure();

                if ( db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL )
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_KAMOKU_SEKO.K0E0_UPD_SUCCESS);
                }
                else
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_KAMOKU_SEKO.K0E0_UPD_FAIL);
                }
            }

            // Called without a payload once the update status is in place.
            returnResponse();
        }
    }
}
