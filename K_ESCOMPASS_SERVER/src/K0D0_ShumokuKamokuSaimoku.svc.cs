/*
 * Serves three read-only lists for one buken number, and each follows the same path. A database
 * access is opened for the procedure named after a procedure type, BUKEN_NO is bound and the
 * procedure runs. The return value and the row count then pick a status that setStatus records
 * before returnResponse hands the rows back. Each method opens its own access in a using block, so
 * it is disposed before the response is built. An empty result under a normal return gets the same
 * SYSTEM_ERROR status as a failed call, so the status alone does not tell the two apart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SYMETEC_SERVER_LIB.DataBase;
using SYMETEC_SERVER_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;


namespace K_ESCOMPASS_SERVER
{
    public class K0D0_ShumokuKamokuSaimoku : KServiceBase, IK0D0_ShumokuKamokuSaimoku
    {
        public IEnumerable<UdtReadShumokuListRet> GetShumokuList(int bukenNo)
        {
            IEnumerable<UdtReadShumokuListRet> retList;
            // The access is requested with the procedure type's simple name from typeof(...).Name,
            // so renaming that type changes which procedure is asked for.
            using (DataBaseAccess dataBaseAccess = getDataBaseAccess(typeof(ReadShumokuList).Name))
            {
                //Prameter Declear
                dataBaseAccess.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                retList = dataBaseAccess.ExecProcedure<UdtReadShumokuListRet>();

                switch (dataBaseAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // Count() runs inside the using block, while the access is still open.
                        // Zero rows is an error here even though the procedure returned NORMAL.
                        if (retList.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.K0D0_GET_SHUMOKU_LIST.SYSTEM_ERROR);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.K0D0_GET_SHUMOKU_LIST.NORMAL);
                        }
                        break;
                    // Any return value other than NORMAL maps to SYSTEM_ERROR, whether or not rows
                    // came back.
                    default:
                        setStatus(ServiceStatusConstant.K0D0_GET_SHUMOKU_LIST.SYSTEM_ERROR);
                        break;
                }
            }
            // retList is returned on every path, even after SYSTEM_ERROR. The status is always set
            // before this call, since both switch branches call setStatus.
            return returnResponse(retList);
        }

        /// <summary>
        /// Same flow as GetShumokuList, run against the kamoku procedure with its
        /// K0D0_GET_KAMOKU_LIST statuses, and an empty list is again SYSTEM_ERROR.
        /// </summary>
        public IEnumerable<UdtReadKamokuListRet> GetKamokuList(int bukenNo)
        {
            IEnumerable<UdtReadKamokuListRet> retList;
            using (DataBaseAccess dataBaseAccess = getDataBaseAccess(typeof(ReadKamokuList).Name))
            {
                //Prameter Declear
                dataBaseAccess.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                retList = dataBaseAccess.ExecProcedure<UdtReadKamokuListRet>();

                switch (dataBaseAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        if (retList.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.K0D0_GET_KAMOKU_LIST.SYSTEM_ERROR);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.K0D0_GET_KAMOKU_LIST.NORMAL);
                        }
                        break;
                    default:
                        setStatus(ServiceStatusConstant.K0D0_GET_KAMOKU_LIST.SYSTEM_ERROR);
                        break;
                }
            }
            return returnResponse(retList);
        }

        /// <summary>
        /// Same flow again for the saimoku procedure and its K0D0_GET_SAIMOKU_LIST statuses.
        /// </summary>
        public IEnumerable<UdtReadSaimokuListRet> GetSaimokuList(int bukenNo)
        {
            IEnumerable<UdtReadSaimokuListRet> retList;
            using (DataBaseAccess dataBaseAccess = getDataBaseAccess(typeof(ReadSaimokuList).Name))
            {
                //Prameter Declear
                dataBaseAccess.SetParam("BUKEN_NO", SqlDbType.Int, bukenNo);

                retList = dataBaseAccess.ExecProcedure<UdtReadSaimokuListRet>();

                switch (dataBaseAccess.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        // Example: NORMAL with 3 rows gives NORMAL, NORMAL with 0 rows gives
                        // SYSTEM_ERROR, and any other return value gives SYSTEM_ERROR.
                        if (retList.Count() == 0)
                        {
                            setStatus(ServiceStatusConstant.K0D0_GET_SAIMOKU_LIST.SYSTEM_ERROR);
                        }
                        else
                        {
                            setStatus(ServiceStatusConstant.K0D0_GET_SAIMOKU_LIST.NORMAL);
                        }
                        break;
                    default:
                        setStatus(ServiceStatusConstant.K0D0_GET_SAIMOKU_LIST.SYSTEM_ERROR);
                        break;
                }
            }
            return returnResponse(retList);
        }
    }
}
