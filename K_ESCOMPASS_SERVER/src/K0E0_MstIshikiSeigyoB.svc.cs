/*
 * Three service operations read and update one setting list keyed by BUKEN_NO, each following the
 * same sequence: open a database accessor named after a stored procedure and the calling method,
 * bind parameters, run the procedure, then set a status from the procedure's return value. The two
 * reads report GET_NODATA when the return is NORMAL but no rows come back, GET_SUCCESS when rows
 * come back, and GET_FAIL otherwise. The write sends the whole collection as one table-valued
 * parameter and takes BUKEN_NO from its first element. Every status is set inside the using block,
 * and returnResponse is called after the block closes.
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
    /// 識別制御B設定一覧に関するサービスを提供します。
    /// </summary>
    public class K0E0_MstIshikiSeigyoB : KServiceBase, IK0E0_MstIshikiSeigyoB
    {

        /// <summary>
        /// マスタ設定の識別制御Ｂ設定一覧の情報を返します。
        /// </summary>
        /// <param name="buken_No">物件番号</param>
        /// <returns>Response識別制御Ｂデータ型</returns>
        public IEnumerable<UdtMstIshikiSeigyoB> GetMstIshikiSeigyoBList(int? buken_No)
        {
            // Declared outside the using block so it is still in scope for the return after the
            // block ends.
            IEnumerable<UdtMstIshikiSeigyoB> resMstIshikiSeigyoBList;

            // The accessor is built from the procedure-constant type's name and the current
            // method's name, and the using block disposes it on exit, including when an exception
            // is thrown.
            using ( var db = getDataBaseAccess(typeof(ReadMstMainteIshikiSeigyoBList).Name,
                System.Reflection.MethodInfo.GetCurrentMethod().Name) )
            {
                // SP(ReadMstMainteIshikiSeigyoBList)
                db.SetParam(ReadMstMainteIshikiSeigyoBList.PrmName.BUKEN_NO, SqlDbType.Int, buken_No);

                // ReturnValue is only meaningful after this call, so the status checks below must
                // stay after it.
                resMstIshikiSeigyoBList = db.ExecProcedure<UdtMstIshikiSeigyoB>();

                if ( db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL )
                {
                    // Count() enumerates the result. A NORMAL return with 0 rows gives GET_NODATA,
                    // and with 3 rows it gives GET_SUCCESS.
                    if ( resMstIshikiSeigyoBList.Count() == 0 )
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO_B.K0E0_GET_NODATA);
                    }
                    else
                    {
                        setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO_B.K0E0_GET_SUCCESS);
                    }
                }
                else
                {
                    // Any return value other than NORMAL gives GET_FAIL, whatever rows came back.
                    setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO_B.K0E0_GET_FAIL);
                }
            }

            // The result is passed on under every status, including GET_FAIL.
            return returnResponse(resMstIshikiSeigyoBList);
        }

        /// <summary>
        /// マスタ設定に科目サブ細目ツリー情報を返します。
        /// </summary>
        /// <param name="mstShumokuKamokuSaimokuKey">科目細目キー情報クラス</param>
        /// <returns>Response科目サブ細目階層クラス</returns>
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
                // The key rows are converted to a DataTable and sent as a Structured
                // (table-valued) parameter, alongside SEDAI_NO. A null key object throws a
                // NullReferenceException when its SEDAI_NO is read above.
                db.SetParam(ReadMstMainteShuKaSaimokuTree.PrmName.UdtShumokuKamokuSaimokuPrm,
                    SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtShumokuKamokuSaimokuPrm>(
                        mstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm));

                // This read uses the shared tree status group, not this list's own
                // K0E0_MST_ISHIKI_SEIGYO_B group.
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
        /// 識別制御Ｂ設定一覧情報を更新します。
        /// </summary>
        /// <param name="mstIshikiSeigyoB">識別制御Ｂ設定</param>
        public void WriteMstIshikiSeigyoB(IEnumerable<UdtMstIshikiSeigyoB> mstIshikiSeigyoB)
        {
            using ( var db = getDataBaseAccess(typeof(WriteMstMainteIshikiSeigyoB).Name,
                System.Reflection.MethodInfo.GetCurrentMethod().Name) )
            {
                // SP(WriteMstMainteIshikiSeigyoB)
                int? buken_No = mstIshikiSeigyoB.First().BUKEN_NO;
                // BUKEN_NO is taken from the first element only. First() throws
                // InvalidOperationException on an empty collection, and the other rows' BUKEN_NO
                // values are not compared with it here.
                db.SetParam(WriteMstMainteIshikiSeigyoB.PrmName.BUKEN_NO, SqlDbType.Int, buken_No);
                // The entire collection, first element included, goes as one table-valued
                // parameter.
                db.SetParam(WriteMstMainteIshikiSeigyoB.PrmName.UdtMstIshikiSeigyoB,
                    SqlDbType.Structured,
                    DataObjectUtility.List2DataTable<UdtMstIshikiSeigyoB>(mstIshikiSeigyoB));
                
                // The non-generic call reads no rows, so only ReturnValue decides between
                // UPD_SUCCESS and UPD_FAIL.
                db.ExecProcedure();

                if ( db.ReturnValue == SqlServerConstant.RETURN_VALUE.NORMAL )
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO_B.K0E0_UPD_SUCCESS);
                }
                else
                {
                    setStatus(ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO_B.K0E0_UPD_FAIL);
                }
            }

            // Called with no payload, after the update status has been set.
            returnResponse();
        }
    }
}
