/*
 * Three service operations cover a list of settings selected by generation number (SEDAI_NO):
 * fetch the list, fetch a tree built from key rows, and save the list. Each one creates a database
 * accessor named after a stored procedure and the current method, binds parameters, runs the
 * procedure, then records a status from the return value in the K0E0_MST_KAMOKU_YOTO group or the
 * shared tree group. Reads distinguish three outcomes: FAIL on a non-NORMAL return, NODATA on a
 * NORMAL return with no rows, and SUCCESS otherwise. The save binds SEDAI_NO plus two lists from
 * one wrapper as table-valued parameters and executes them together.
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
    /// 科目用途ツリー一覧設定一覧に関するサービスを提供します。
    /// </summary>
    public class K0E0_MstKamokuYoto : KServiceBase, IK0E0_MstKamokuYoto
    {

        /// <summary>
        /// マスタ設定の科目用途設定一覧の情報を返します。
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>Response科目用途データ型</returns>
        public IEnumerable<UdtMstKamokuYoto> GetMstKamokuYotoList(int? sedai_No)
        {
            // Declared before the using block because it is returned after the block closes.
            IEnumerable<UdtMstKamokuYoto> resMstKamokuYotoList;

            // The using block guarantees the accessor is disposed once the status has been set or
            // an exception escapes.
            using ( var db = getDataBaseAccess(typeof(ReadMstMainteKamokuYotoList).Name,
                System.Reflection.MethodInfo.GetCurrentMethod().Name) )
            {
                // SP(ReadMstMainteKamokuYotoList)
                db.SetParam(ReadMstMainteKamokuYotoList.PrmName.SEDAI_NO, SqlDbType.Int,
                    sedai_No);

                // ReturnValue reflects this execution, so the status branch has to follow it.
                resMstKamokuYotoList = db.ExecProcedure<UdtMstKamokuYoto>();

                if ( db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL )
                {
                    // With a NORMAL return, an empty result maps to K0E0_GET_NODATA. For example,
                    // 0 rows gives NODATA and 2 rows give K0E0_GET_SUCCESS.
                    if ( resMstKamokuYotoList.Count() == 0 )
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_KAMOKU_YOTO.K0E0_GET_NODATA);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_KAMOKU_YOTO.K0E0_GET_SUCCESS);
                    }
                }
                else
                {
                    // Any return value other than NORMAL yields K0E0_GET_FAIL, even if rows were
                    // produced.
                    setStatus(ServiceStatusConstant.K0E0_MST_KAMOKU_YOTO.K0E0_GET_FAIL);
                }
            }

            // The fetched list is handed on whichever status was set.
            return returnResponse(resMstKamokuYotoList);
        }

        /// <summary>
        /// マスタ設定に科目用途ツリー情報を返します。
        /// </summary>
        /// <param name="mstShumokuKamokuSaimokuKey">科目細目キー情報クラス</param>
        /// <returns>Response科目用途細目階層クラス</returns>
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
                // The key list becomes a DataTable passed as a Structured parameter. Both the
                // procedure and the status group are shared with the tree read of the other two
                // list services.
                db.SetParam(ReadMstMainteShuKaSaimokuTree.PrmName.UdtShumokuKamokuSaimokuPrm,
                    SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtShumokuKamokuSaimokuPrm>(
                        mstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm));

                // The same three-way mapping applies here: FAIL on a non-NORMAL return, NODATA on
                // a NORMAL return with no rows, SUCCESS otherwise.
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
        /// 科目用途ツリー一覧情報を更新します。
        /// </summary>
        /// <param name="mstKamokuYoto">科目用途マスタ設定</param>
        public void WriteMstKamokuYoto(WsMstMainteKamokuYoto mstKamokuYoto)
        {
            // The wrapper is dereferenced for SEDAI_NO and both lists, so a null argument fails
            // before the procedure runs.
            using ( var db = getDataBaseAccess(typeof(WriteMstMainteKamokuYoto).Name,
                System.Reflection.MethodInfo.GetCurrentMethod().Name) )
            {
                // SP(WriteMstMainteKamokuYoto)
                db.SetParam(WriteMstMainteKamokuYoto.PrmName.SEDAI_NO, SqlDbType.Int,
                    mstKamokuYoto.SEDAI_NO);
                // The key rows and the setting rows are bound as two separate table-valued
                // parameters of one call.
                db.SetParam(WriteMstMainteKamokuYoto.PrmName.UdtShumokuKamokuSaimokuPrm,
                    SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtShumokuKamokuSaimokuPrm>(
                        mstKamokuYoto.ShumokuKamokuSaimokuPrm));
                // KamokuYotoPrm supplies the setting rows, completing the three inputs of the
                // write procedure.
                db.SetParam(WriteMstMainteKamokuYoto.PrmName.UdtMstKamokuYoto,
                    SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtMstKamokuYoto>(mstKamokuYoto.KamokuYotoPrm));
                

                // Nothing is read from the result, so only ReturnValue picks K0E0_UPD_SUCCESS or
                // K0E0_UPD_FAIL.
                db.ExecProcedure();

                if ( db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL )
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_KAMOKU_YOTO.K0E0_UPD_SUCCESS);
                }
                else
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_KAMOKU_YOTO.K0E0_UPD_FAIL);
                }
            }

            // Finishes the operation with no payload, after the status is recorded.
            returnResponse();
        }
    }
}
