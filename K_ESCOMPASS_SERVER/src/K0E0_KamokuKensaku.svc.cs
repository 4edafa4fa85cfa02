/*
 * Reads and writes kamoku and saimoku search settings for one sedai number through stored
 * procedures, and each call opens its own database access named after a procedure type. Both
 * readers bind SEDAI_NO. The tree reader also sends a list of shumoku/kamoku/saimoku keys, turned
 * into a DataTable and sent as a structured (table-valued) parameter. For the readers, the return
 * value and the row count choose NORMAL, NODATA or SYSTEM_ERROR. The two writers send the same
 * three parameters and differ only in the procedure and status constants. Their status depends on
 * the return value alone, and they return no data.
 */
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_SERVER_LIB.DataBase;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace K_ESCOMPASS_SERVER
{
    public class K0E0_KamokuKensaku : KServiceBase, IK0E0_KamokuKensaku
    {
        public IEnumerable<UdtMstKamokuKensaku> GetMstKamokuKensakuList(int? sedai_No)
        {
            IEnumerable<UdtMstKamokuKensaku> retList;
            // The procedure is picked by the simple name of the ReadMstMainteKamokuKensakuList
            // type, and sedai_No goes to SEDAI_NO unchanged, including null.
            using (DataBaseAccess dataBaseAccess = getDataBaseAccess(typeof(ReadMstMainteKamokuKensakuList).Name))
            {
                //Prameter Declear
                dataBaseAccess.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);

                retList = dataBaseAccess.ExecProcedure<UdtMstKamokuKensaku>();

                switch (dataBaseAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // Unlike the K0D0 list readers, an empty result under a normal return is
                        // reported as NODATA rather than SYSTEM_ERROR.
                        if (retList.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_KENSAKU_LIST.NODATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_KENSAKU_LIST.NORMAL);
                        }
                        break;
                    default:
                        setStatus(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_KENSAKU_LIST.SYSTEM_ERROR);
                        break;
                }
            }

            return returnResponse(retList);
        }

        /// <summary>
        /// Reads tree rows for the given SEDAI_NO, limited by the keys in ShumokuKamokuSaimokuPrm.
        /// </summary>
        public IEnumerable<UdtShumokuKamokuSaimokuTree> GetShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey mstShumokuKamokuSaimokuKey)
        {
            IEnumerable<UdtShumokuKamokuSaimokuTree> retList;
            using (DataBaseAccess dataBaseAccess = getDataBaseAccess(typeof(ReadMstMainteShuKaSaimokuTree).Name))
            {
                //Prameter Declear
                dataBaseAccess.SetParam("SEDAI_NO", SqlDbType.Int, mstShumokuKamokuSaimokuKey.SEDAI_NO);
                // List2DataTable converts the key list into a DataTable so the whole list travels
                // as one structured parameter in a single call.
                dataBaseAccess.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm));

                retList = dataBaseAccess.ExecProcedure<UdtShumokuKamokuSaimokuTree>();

                switch (dataBaseAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // Example: NORMAL with no tree rows yields NODATA, while a non-NORMAL
                        // return yields SYSTEM_ERROR even if rows came back.
                        if (retList.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.NODATA);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.NORMAL);
                        }
                        break;
                    default:
                        setStatus(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.SYSTEM_ERROR);
                        break;
                }
            }

            return returnResponse(retList);
        }

        /// <summary>
        /// Writes kamoku search settings by sending SEDAI_NO, the key list and the search rows from
        /// KamokuKensakuPrm to the procedure together in one call.
        /// </summary>
        public void WriteMstMainteKamokuKensaku(WsMstMainteKamokuKensaku mstKamokuKensaku)
        {
            using (DataBaseAccess dataBaseAccess = getDataBaseAccess(typeof(WriteMstMainteKamokuKensaku).Name))
            {
                //Prameter Declear
                dataBaseAccess.SetParam("SEDAI_NO", SqlDbType.Int, mstKamokuKensaku.SEDAI_NO);
                dataBaseAccess.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstKamokuKensaku.ShumokuKamokuSaimokuPrm));
                // Both lists are converted to DataTables before execution, and the search rows are
                // bound under the name UdtMstKamokuKensaku.
                dataBaseAccess.SetParam("UdtMstKamokuKensaku", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstKamokuKensaku.KamokuKensakuPrm));

                // The untyped ExecProcedure() is used and any result is discarded, so only
                // ReturnValue is inspected afterwards.
                dataBaseAccess.ExecProcedure();

                switch (dataBaseAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // No row count is checked for writes, so NORMAL maps straight to NORMAL.
                        setStatus(ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU_KENSAKU.NORMAL);
                        break;
                    default:
                        setStatus(ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU_KENSAKU.SYSTEM_ERROR);
                        break;
                }
            }
            // The parameterless returnResponse() finishes the void call once the status has been
            // set inside the using block.
            returnResponse();
        }

        /// <summary>
        /// Takes the same WsMstMainteKamokuKensaku input and sends the same three parameters as
        /// WriteMstMainteKamokuKensaku. Only the procedure type WriteMstMainteSaimokuKensaku and
        /// the K0E0_WRITE_MST_SAIMOKU_KENSAKU statuses differ.
        /// </summary>
        public void WriteMstMainteSaimokuKensaku(WsMstMainteKamokuKensaku mstKamokuKensaku)
        {
            using (DataBaseAccess dataBaseAccess = getDataBaseAccess(typeof(WriteMstMainteSaimokuKensaku).Name))
            {
                //Prameter Declear
                dataBaseAccess.SetParam("SEDAI_NO", SqlDbType.Int, mstKamokuKensaku.SEDAI_NO);
                dataBaseAccess.SetParam("UdtShumokuKamokuSaimokuPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstKamokuKensaku.ShumokuKamokuSaimokuPrm));
                // KamokuKensakuPrm is sent here too, under the same UdtMstKamokuKensaku name as in
                // the kamoku writer.
                dataBaseAccess.SetParam("UdtMstKamokuKensaku", SqlDbType.Structured, DataObjectUtility.List2DataTable(mstKamokuKensaku.KamokuKensakuPrm));

                dataBaseAccess.ExecProcedure();

                switch (dataBaseAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(ServiceStatusConstant.K0E0_WRITE_MST_SAIMOKU_KENSAKU.NORMAL);
                        break;
                    // Any return value other than NORMAL is reported as SYSTEM_ERROR, and the
                    // caller still gets a response through returnResponse below.
                    default:
                        setStatus(ServiceStatusConstant.K0E0_WRITE_MST_SAIMOKU_KENSAKU.SYSTEM_ERROR);
                        break;
                }
            }
            returnResponse();
        }
    }
}
