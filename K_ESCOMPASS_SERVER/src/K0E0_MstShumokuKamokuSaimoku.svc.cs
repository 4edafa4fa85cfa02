/*
 * Reads and writes the Shumoku, Kamoku and Saimoku master lists and reads their combined tree. The
 * four reads follow one pattern: SEDAI_NO and the key's ShumokuKamokuSaimokuPrm list, sent as a
 * table-valued parameter, go to a read procedure. The status is then DATA_NONE, NORMAL or DB_ERR,
 * chosen from the return value and the row count. The three writes send a whole list as one
 * structured parameter to their write procedure and set only NORMAL or DB_ERR. Each operation has
 * its own status group in ServiceStatusConstant, and each calls setStatus before returnResponse.
 */
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using SYMETEC_COMMON_LIB.Utility;
using System.Data;
using System.Linq;
using System;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;


namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Declares no fields; every operation opens and disposes its own database access, so calls
    /// share nothing beyond what KServiceBase holds.
    /// </summary>
    public class K0E0_MstShumokuKamokuSaimoku : KServiceBase, IK0E0_MstShumokuKamokuSaimoku
    {
        /// <summary>
        /// マスタメンテナンス ー 種目テーブルリストを取得する
        /// </summary>
        public IEnumerable<UdtMstShumoku> GetMstShumokuList(WsMstShumokuKamokuSaimokuKey key)
        {
            IEnumerable<UdtMstShumoku> mstShumokuList;

            // key must not be null, since key.SEDAI_NO is read before execution; the procedure is
            // named by the ReadMstMainteShumokuList type's name.
            using (var dbAccess = this.getDataBaseAccess(typeof(ReadMstMainteShumokuList).Name))
            {
                dbAccess.SetParam("SEDAI_NO", SqlDbType.Int, key.SEDAI_NO);
                // List2DataTable turns the filter list into a table so it can be sent as
                // SqlDbType.Structured under the name UdtShumokuKamokuSaimokuPrm.
                dbAccess.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, key.ShumokuKamokuSaimokuPrm.List2DataTable());
                mstShumokuList = dbAccess.ExecProcedure<UdtMstShumoku>();

                // Under Normal, Count() picks DATA_NONE for zero rows and NORMAL for one or more;
                // any other return value gives DB_ERR, and the list is still handed to
                // returnResponse below.
                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.Normal:
                        if (mstShumokuList.Count() == 0) { this.setStatus(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.DATA_NONE); }
                        else { this.setStatus(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.NORMAL); }
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.DB_ERR);
                        break;
                }
            }

            return this.returnResponse(mstShumokuList);
        }

        /// <summary>
        /// マスタメンテナンス ー 科目テーブルリストを取得する
        /// </summary>
        public IEnumerable<UdtMstKamoku> GetMstKamokuList(WsMstShumokuKamokuSaimokuKey key)
        {
            IEnumerable<UdtMstKamoku> mstKamokuList;

            // Takes the same two parameters as GetMstShumokuList but sends them to
            // ReadMstMainteKamokuList, maps UdtMstKamoku rows and reports under
            // K0E0_GET_MST_KAMOKU_LIST.
            using (var dbAccess = this.getDataBaseAccess(typeof(ReadMstMainteKamokuList).Name))
            {
                dbAccess.SetParam("SEDAI_NO", SqlDbType.Int, key.SEDAI_NO);
                dbAccess.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, key.ShumokuKamokuSaimokuPrm.List2DataTable());
                mstKamokuList = dbAccess.ExecProcedure<UdtMstKamoku>();

                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.Normal:
                        if (mstKamokuList.Count() == 0) { this.setStatus(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.DATA_NONE); }
                        else { this.setStatus(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.NORMAL); }
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.DB_ERR);
                        break;
                }
            }

            return this.returnResponse(mstKamokuList);
        }

        /// <summary>
        /// マスタメンテナンス ー 細目テーブルリストを取得する
        /// </summary>
        public IEnumerable<UdtMstSaimoku> GetMstSaimokuList(WsMstShumokuKamokuSaimokuKey key)
        {
            IEnumerable<UdtMstSaimoku> mstSaimokuList;

            // Again the same two parameters, here for ReadMstMainteSaimokuList, with UdtMstSaimoku
            // rows and statuses from K0E0_GET_MST_SAIMOKU_LIST.
            using (var dbAccess = this.getDataBaseAccess(typeof(ReadMstMainteSaimokuList).Name))
            {
                dbAccess.SetParam("SEDAI_NO", SqlDbType.Int, key.SEDAI_NO);
                dbAccess.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, key.ShumokuKamokuSaimokuPrm.List2DataTable());
                mstSaimokuList = dbAccess.ExecProcedure<UdtMstSaimoku>();

                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.Normal:
                        if (mstSaimokuList.Count() == 0) { this.setStatus(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.DATA_NONE); }
                        else { this.setStatus(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.NORMAL); }
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.DB_ERR);
                        break;
                }
            }

            return this.returnResponse(mstSaimokuList);
        }

        /// <summary>
        /// マスタメンテナンス ー (種目・科目・細目)tree用リスト取得
        /// </summary>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> GetShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey key)
        {
            IEnumerable<UdtShumokuKamokuSaimokuTree> mstShuKaSaimokuList;

            // Uses the ReadMstMainteShuKaSaimokuTree procedure that GetMstShuKaSaimokuTree in
            // K0E0_MstRomuTankaB also calls, with the same row type, but statuses go to
            // K0E0_GET_SHU_KA_SAIMOKU_TREE instead.
            using (var dbAccess = this.getDataBaseAccess(typeof(ReadMstMainteShuKaSaimokuTree).Name))
            {
                dbAccess.SetParam("SEDAI_NO", SqlDbType.Int, key.SEDAI_NO);
                dbAccess.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, key.ShumokuKamokuSaimokuPrm.List2DataTable());
                mstShuKaSaimokuList = dbAccess.ExecProcedure<UdtShumokuKamokuSaimokuTree>();

                // An empty tree under Normal is reported as DATA_NONE, not as an error; only a
                // non-Normal return value gives DB_ERR.
                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.Normal:
                        if (mstShuKaSaimokuList.Count() == 0) { this.setStatus(ServiceStatusConstant.K0E0_GET_SHU_KA_SAIMOKU_TREE.DATA_NONE); }
                        else { this.setStatus(ServiceStatusConstant.K0E0_GET_SHU_KA_SAIMOKU_TREE.NORMAL); }
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_GET_SHU_KA_SAIMOKU_TREE.DB_ERR);
                        break;
                }
            }
            return this.returnResponse(mstShuKaSaimokuList);
        }

        /// <summary>
        /// マスタメンテ画面_種目一覧データの書込み
        /// </summary>
        public void WriteMstShumokuList(IEnumerable<UdtMstShumoku> shumokuList)
        {
            // Unlike WriteMstRomuTankaB, no BUKEN_NO or SEDAI_NO is sent as a separate parameter;
            // the procedure gets only the table built from shumokuList.
            using (var dbAccess = this.getDataBaseAccess(typeof(WriteMstMainteShumoku).Name))
            {
                // No emptiness or null check is made before the list is converted and sent.
                dbAccess.SetParam("UdtMstShumoku", SqlDbType.Structured, shumokuList.List2DataTable());
                dbAccess.ExecProcedure();

                // ExecProcedure's result is not read, so there is no row count to test; the return
                // value alone decides between NORMAL and DB_ERR.
                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.Normal:
                        this.setStatus(ServiceStatusConstant.K0E0_WRITE_MST_SHUMOKU.NORMAL);
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_WRITE_MST_SHUMOKU.DB_ERR);
                        break;
                }
            }
            // The response is built after the using block, so the database access is already
            // disposed when returnResponse runs.
            this.returnResponse();
        }

        /// <summary>
        /// マスタメンテ画面_科目一覧データの書込み
        /// </summary>
        public void WriteMstKamokuList(IEnumerable<UdtMstKamoku> kamokuList)
        {
            // Same flow as WriteMstShumokuList, but with UdtMstKamoku rows, the
            // WriteMstMainteKamoku procedure and the K0E0_WRITE_MST_KAMOKU status group.
            using (var dbAccess = this.getDataBaseAccess(typeof(WriteMstMainteKamoku).Name))
            {
                dbAccess.SetParam("UdtMstKamoku", SqlDbType.Structured, kamokuList.List2DataTable());
                dbAccess.ExecProcedure();

                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.Normal:
                        this.setStatus(ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU.NORMAL);
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU.DB_ERR);
                        break;
                }
            }
            this.returnResponse();
        }

        /// <summary>
        /// マスタメンテ画面_細目一覧データの書込み
        /// </summary>
        public void WriteMstSaimokuList(IEnumerable<UdtMstSaimoku> saimokuList)
        {
            // Same flow again for UdtMstSaimoku rows, the WriteMstMainteSaimoku procedure and the
            // K0E0_WRITE_MST_SAIMOKU status group.
            using (var dbAccess = this.getDataBaseAccess(typeof(WriteMstMainteSaimoku).Name))
            {
                dbAccess.SetParam("UdtMstSaimoku", SqlDbType.Structured, saimokuList.List2DataTable());
                dbAccess.ExecProcedure();

                // One status covers the whole list: Normal gives NORMAL for everything sent and
                // any other value gives DB_ERR, with no result per row.
                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.Normal:
                        this.setStatus(ServiceStatusConstant.K0E0_WRITE_MST_SAIMOKU.NORMAL);
                        break;
                    default:
                        this.setStatus(ServiceStatusConstant.K0E0_WRITE_MST_SAIMOKU.DB_ERR);
                        break;
                }
            }            
            // Returns nothing to the caller; only the status set above distinguishes a successful
            // write from a DB_ERR.
            this.returnResponse();
        }
    }

}
