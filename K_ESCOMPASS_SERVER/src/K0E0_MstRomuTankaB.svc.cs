/*
 * Serves the RomuTankaB master-maintenance screen. It reads RomuTankaB rows for one BUKEN_NO,
 * reads the SEDAI_NO-scoped Shumoku/Kamoku/Saimoku tree, and writes an edited set of RomuTankaB
 * rows back. Each method opens a database access bound to one stored procedure by that procedure
 * type's name, sets the parameters and executes. It then maps the procedure's ReturnValue to a
 * status through setStatus and calls returnResponse. Reads choose DATA_NONE or NORMAL by row
 * count, and any return value other than Normal gives DB_ERR.
 */
using System;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using System.Data;
using System.Linq;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Each public method is an IK0E0_MstRomuTankaB operation, and the class declares no fields, so
    /// per-call status goes only through the KServiceBase members setStatus and returnResponse.
    /// </summary>
    public class K0E0_MstRomuTankaB : KServiceBase, IK0E0_MstRomuTankaB
    {
        /// <summary>
        /// マスタメンテ画面_労務単価Bデータの取得
        /// </summary>
        public IEnumerable<UdtMstRomuTankaB> GetMstRomuTankaBList(int? bukenNO)
        {
            IEnumerable<UdtMstRomuTankaB> mstRomuTankaBList;

            // The procedure is picked by the name of the ReadMstMainteRomuTankaBList type rather
            // than a literal, so renaming that type changes which procedure runs; the using block
            // disposes the access even if execution throws.
            using (var dbAccess = this.getDataBaseAccess(typeof(ReadMstMainteRomuTankaBList).Name))
            {
                dbAccess.SetParam("BUKEN_NO", SqlDbType.Int, bukenNO);
                mstRomuTankaBList = dbAccess.ExecProcedure<UdtMstRomuTankaB>();

                // ReturnValue is read only after ExecProcedure because it comes from that
                // execution; under Normal, zero rows gives DATA_NONE and, say, three rows gives
                // NORMAL, while every other value falls to DB_ERR.
                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.Normal:
                        if (mstRomuTankaBList.Count() == 0) { this.setStatus(ServiceStatusConstant.K0E0_MST_ROMU_TANKA_B.DATA_NONE); }
                        else { this.setStatus(ServiceStatusConstant.K0E0_MST_ROMU_TANKA_B.NORMAL); }
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_ROMU_TANKA_B.DB_ERR);
                        break;
                }
            }

            // The same list variable is returned in every branch, DB_ERR included, so only the
            // status set above tells the cases apart.
            return this.returnResponse(mstRomuTankaBList);
        }

        /// <summary>
        /// マスタメンテ画面_積算年度ツリー専用の(種目科目細目)のリストを取得
        /// </summary>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> GetMstShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey)
        {
            IEnumerable<UdtShumokuKamokuSaimokuTree> mstShumokuKamokuSaimokuTreeList;

            // Calls the same ReadMstMainteShuKaSaimokuTree procedure as GetShuKaSaimokuTree in
            // K0E0_MstShumokuKamokuSaimoku, but reports under the
            // K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE status group.
            using (var dbAccess = this.getDataBaseAccess(typeof(ReadMstMainteShuKaSaimokuTree).Name))
            {
                // パラメータの設定
                dbAccess.SetParam("SEDAI_NO", SqlDbType.Int, mstShumokuKamokuSaimokuKey.SEDAI_NO);
                // The ShumokuKamokuSaimokuPrm list goes to the procedure as a table-valued
                // parameter built by List2DataTable; a null key fails already when SEDAI_NO is
                // read above.
                dbAccess.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, mstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm.List2DataTable());
                mstShumokuKamokuSaimokuTreeList = dbAccess.ExecProcedure<UdtShumokuKamokuSaimokuTree>();

                // ステータスの設定
                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.Normal:
                        if (mstShumokuKamokuSaimokuTreeList.Count() == 0)
                        { this.setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.DATA_NONE); }
                        else
                        { this.setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.NORMAL); }
                        break;

                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.DB_ERR);
                        break;
                }
            }

            return returnResponse(mstShumokuKamokuSaimokuTreeList);
        }

        /// <summary>
        /// マスタメンテ画面_労務単価Bデータの更新
        /// </summary>
        public void WriteMstRomuTankaB(IEnumerable<UdtMstRomuTankaB> mstRomuTankaB)
        {
            // bukenNO comes from the first element only, so mstRomuTankaB needs at least one row:
            // an empty sequence makes First throw InvalidOperationException before the procedure
            // runs, and the other rows' BUKEN_NO values are never compared with it.
            using (var dbAccess = this.getDataBaseAccess(typeof(WriteMstMainteRomuTankaB).Name))
            {
                // 物件NOを退避
                int? bukenNO = mstRomuTankaB.First().BUKEN_NO;

                // プロシージャにパラメータを渡す
                dbAccess.SetParam("BUKEN_NO", SqlDbType.Int, bukenNO);
                // All rows travel in one structured parameter next to the separate BUKEN_NO, so
                // one procedure call writes the whole set.
                dbAccess.SetParam("UdtMstRomuTankaB", SqlDbType.Structured,
                                  mstRomuTankaB.List2DataTable());
                dbAccess.ExecProcedure();

                // Writes have no DATA_NONE case: Normal gives NORMAL and any other return value
                // gives DB_ERR.
                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.Normal:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_ROMU_TANKA_B.NORMAL);
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_MST_ROMU_TANKA_B.DB_ERR);
                        break;
                }
            }
            // returnResponse runs after the using block, so the database access is already
            // disposed, and its result is discarded because the method returns void.
            this.returnResponse();
        }
    }

}
