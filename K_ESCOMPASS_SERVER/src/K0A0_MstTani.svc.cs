/*
 * Reads and writes the unit list and the cooperating-contractor list, each in a master-maintenance
 * form and a form keyed by BUKEN_NO, through one DataBaseAccess procedure call per method. Each
 * read method runs its procedure, gets the rows as a typed sequence, and sets NO_DATA, NORMAL or
 * DB_ERR from the return value and row count. Each write method sends its whole list as one
 * structured parameter and sets NORMAL or DB_ERR. In every method setStatus runs before
 * returnResponse, so the status is already set when the response is built.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// Each method opens its own DataBaseAccess in a using block, so no instance is shared between
    /// calls.
    /// </summary>
    public class K0A0_MstTani : KServiceBase, IK0A0_MstTani
    {
        /// <summary>
        /// マスタ保守用の単位一覧を取得
        /// </summary>
        /// <returns>Enum</returns>
        public IEnumerable<UdtMstTani> GetMstTaniList()
        {
            IEnumerable<UdtMstTani> mstDataList;
            // typeof(...).Name gives the class's simple name as a string, so renaming
            // ReadMstMainteTaniList changes the string getDataBaseAccess receives.
            using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(ReadMstMainteTaniList).Name))
            {
                // No parameters are set, so the call is not filtered by any argument.
                mstDataList = dbAccess.ExecProcedure<UdtMstTani>();

                // Only NORMAL_END counts as success; any other return value falls to DB_ERR.
                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        // An empty result is still a successful read. For example, 0 rows gives
                        // NO_DATA and 3 rows give NORMAL.
                        if (mstDataList.Count() == 0)
                            setStatus(ServiceStatusConstant.K0A0_MST_TANI.NO_DATA);
                        else
                            setStatus(ServiceStatusConstant.K0A0_MST_TANI.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.K0A0_MST_TANI.DB_ERR);
                        break;
                }
            }

            // The list goes to returnResponse even after DB_ERR, and this happens after dbAccess
            // has been disposed.
            return returnResponse(mstDataList);
        }

        /// <summary>
        /// マスタ保守画面で編集した単位マスタのデータ一覧をTBL_単位TEMPに登録
        /// </summary>
        public void WriteMstTani(IEnumerable<UdtMstTani> mstDataList)
        {
            using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(WriteMstMainteTani).Name))
            {
                // List2DataTable turns the edited list into a DataTable sent as a structured
                // parameter, so the whole list goes in one call.
                dbAccess.SetParam("UdtMstTani", SqlDbType.Structured, mstDataList.List2DataTable<UdtMstTani>());

                // The non-generic ExecProcedure reads no rows back; only ReturnValue decides the
                // status.
                dbAccess.ExecProcedure();

                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        setStatus(ServiceStatusConstant.K0A0_MST_TANI.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.K0A0_MST_TANI.DB_ERR);
                        break;
                }
            }

            // Nothing is returned, so the caller learns the outcome only from the status set
            // above.
            returnResponse();
        }

        /// <summary>
        /// 建見積特有工種選択画面の特有の単位一覧を取得
        /// </summary>
        public IEnumerable<UdtMstTani> GetBukenTaniList(int? bukenNo)
        {
            IEnumerable<UdtMstTani> bukenTaniList;
            using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(ReadBukenTaniList).Name))
            {
                // bukenNo is nullable and is passed on unchanged; this method adds no null check
                // of its own.
                dbAccess.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                bukenTaniList = dbAccess.ExecProcedure<UdtMstTani>();

                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        // Same rule as the master read, but the status comes from the
                        // K0A0_BUKEN_TANI group.
                        if (bukenTaniList.Count() == 0)
                            setStatus(ServiceStatusConstant.K0A0_BUKEN_TANI.NO_DATA);
                        else
                            setStatus(ServiceStatusConstant.K0A0_BUKEN_TANI.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.K0A0_BUKEN_TANI.DB_ERR);
                        break;
                }
            }
            return returnResponse(bukenTaniList);
        }

        /// <summary>
        /// 建見積特有工種選択画面で編集した単位マスタのデータ一覧をTBL_単位TEMPに登録
        /// </summary>
        public void WriteBukenTani(WsTani wsTani)
        {
            using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(WriteBukenTani).Name))
            {
                // BUKEN_NO and the list come from the same WsTani, so one call writes the rows for
                // one BUKEN_NO.
                dbAccess.SetParam("BUKEN_NO", SqlDbType.Int, wsTani.BUKEN_NO);
                dbAccess.SetParam("UdtMstTani", SqlDbType.Structured, wsTani.MST_DATA_LIST.List2DataTable<UdtMstTani>());

                dbAccess.ExecProcedure();

                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        // The status here uses the K0A0_MST_TANI group, not K0A0_BUKEN_TANI as
                        // GetBukenTaniList does, so callers must check against those constants.
                        setStatus(ServiceStatusConstant.K0A0_MST_TANI.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.K0A0_MST_TANI.DB_ERR);
                        break;
                }
            }

            returnResponse();
        }

        /// <summary>
        /// マスタ保守協力業者選択画面の協力業者一覧を取得
        /// </summary>
        public IEnumerable<UdtMstKyouryokuGyousha> GetMstKyouryokuGyoushaList()
        {
            IEnumerable<UdtMstKyouryokuGyousha> mstKyouryokuGyoushaList;
            // Reads the contractor maintenance list with no parameters.
            using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(ReadMstMainteKyouryokuGyoushaList).Name))
            {
                mstKyouryokuGyoushaList = dbAccess.ExecProcedure<UdtMstKyouryokuGyousha>();

                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        // Zero rows give NO_DATA and any other count gives NORMAL.
                        if (mstKyouryokuGyoushaList.Count() == 0)
                            setStatus(ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA.NO_DATA);
                        else
                            setStatus(ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA.DB_ERR);
                        break;
                }
            }

            return returnResponse(mstKyouryokuGyoushaList);
        }

        /// <summary>
        /// マスタ保守画面で編集した協力業者マスタのデータ一覧をTBL_協力業者TEMPに登録
        /// </summary>
        public void WriteMstKyouryokuGyousha(IEnumerable<UdtMstKyouryokuGyousha> mstDataList)
        {
            using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(WriteMstMainteKyouryokuGyousha).Name))
            {
                // Sends the edited contractor list as one structured parameter built by
                // List2DataTable.
                dbAccess.SetParam("UdtMstKyouryokuGyousha", SqlDbType.Structured, mstDataList.List2DataTable<UdtMstKyouryokuGyousha>());

                dbAccess.ExecProcedure();

                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        setStatus(ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA.DB_ERR);
                        break;
                }
            }

            returnResponse();
        }

        /// <summary>
        /// 建見積特有協力業者選択画面の特有の協力業者一覧を取得
        /// </summary>
        public IEnumerable<UdtMstKyouryokuGyousha> GetBukenKyouryokuGyoushaList(int? bukenNo)
        {
            IEnumerable<UdtMstKyouryokuGyousha> bukenKyouryokuGyoushaList;
            using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(ReadBukenKyouryokuGyoushaList).Name))
            {
                // bukenNo is passed as given, and null is not checked here.
                dbAccess.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                bukenKyouryokuGyoushaList = dbAccess.ExecProcedure<UdtMstKyouryokuGyousha>();

                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        // This per-BUKEN_NO read reports through the K0A0_MST_KYOURYOKU_GYOUSHA
                        // group, the same group the master read and both writes use.
                        if (bukenKyouryokuGyoushaList.Count() == 0)
                            setStatus(ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA.NO_DATA);
                        else
                            setStatus(ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA.DB_ERR);
                        break;
                }
            }
            return returnResponse(bukenKyouryokuGyoushaList);
        }

        /// <summary>
        /// 建見積特有工種選択画面で編集した協力業者マスタのデータ一覧をTBL_協力業者TEMPに登録
        /// </summary>
        public void WriteBukenKyouryokuGyousha(WsKyouryokuGyousha wsKyouryokuGyousha)
        {
            using (DataBaseAccess dbAccess = getDataBaseAccess(typeof(WriteBukenKyouryokuGyousha).Name))
            {
                dbAccess.SetParam("BUKEN_NO", SqlDbType.Int, wsKyouryokuGyousha.BUKEN_NO);
                // Both parameters come from one WsKyouryokuGyousha, which ties the list to its
                // BUKEN_NO.
                dbAccess.SetParam("UdtMstKyouryokuGyousha", SqlDbType.Structured, wsKyouryokuGyousha.MST_DATA_LIST.List2DataTable<UdtMstKyouryokuGyousha>());

                dbAccess.ExecProcedure();

                switch (dbAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL_END:
                        setStatus(ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA.DB_ERR);
                        break;
                }
            }

            // The outcome reaches the caller only through the status.
            returnResponse();
        }

    }
}
