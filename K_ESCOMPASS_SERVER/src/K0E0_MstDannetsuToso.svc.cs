/*
 * Serves the DannetsuToso master filtered by SEDAI_NO, together with the MeishoTekiyo tree that
 * the same screen reads. Each read passes its key to a procedure, returns the rows and sets
 * NO_DATA, SUCCESS or ERROR from the return value and row count. The write sends SEDAI_NO, the
 * MeishoTekiyo parameters and the DannetsuToso rows in one procedure call, then reports SUCCESS or
 * ERROR. Every operation ends with returnResponse after its DataBaseAccess is disposed.
 */
namespace K_ESCOMPASS_SERVER
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using SYMETEC_SERVER_LIB.DataBase;
    using SYMETEC_COMMON_LIB.Utility;
    using K_ESCOMPASS_SERVER.Base;
    using SYMETEC_SERVER_LIB.Constant;

    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

    using K_ESCOMPASS_SERVER_LIB.Constant;

    using K_ESCOMPASS_COMMON_LIB.Constant;

    using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;

    public class K0E0_MstDannetsuToso : KServiceBase, IK0E0_MstDannetsuToso
    {
        public IEnumerable<UdtMstDannetsuToso> GetMstDannetsuTosoList(int? sedai_No)
        {
            IEnumerable<UdtMstDannetsuToso> result = null;
            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadMstMainteDannetsuTosoList).Name))
            {
                // sedai_No is an int? and is passed to SetParam as it is. No default value is
                // substituted here when the caller sends null.
                dba.SetParam("SEDAI_NO", SqlDbType.Int, sedai_No);
                result = dba.ExecProcedure<UdtMstDannetsuToso>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    if (result.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO.NO_DATA);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO.SUCCESS);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO.ERROR);
                }
            }

            return this.returnResponse(result);
        }

        public IEnumerable<UdtMeishoTekiyoTree> GetMstMeishoTekiyoTree(WsMstMeishoTekiyoKey mstMeishoTekiyoKey)
        {
            IEnumerable<UdtMeishoTekiyoTree> result = null;
            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadMstMainteMeishoTekiyoTree).Name))
            {
                // MeishoTekiyoPrm is read from mstMeishoTekiyoKey before the procedure runs, so a
                // null key throws NullReferenceException before ExecProcedure is reached.
                dba.SetParam("UdtMeishoTekiyoPrm", SqlDbType.Structured
                    , SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtMeishoTekiyoPrm>(mstMeishoTekiyoKey.MeishoTekiyoPrm));
                result = dba.ExecProcedure<UdtMeishoTekiyoTree>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // This status group is not specific to this service. K0E0_MstDannetsuTosoB
                    // calls the same procedure and sets the same statuses.
                    if (result.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.NO_DATA);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.SUCCESS);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.ERROR);
                }
            }

            return this.returnResponse(result);
        }

        public void WriteMstDannetsuToso(WsMstMainteDannetsuToso mstDannetsuToso)
        {
            using (DataBaseAccess dba = getDataBaseAccess(typeof(WriteMstMainteDannetsuToso).Name))
            {
                // All three values go in one call: SEDAI_NO as an int, and both lists as
                // table-valued parameters. The procedure therefore receives the tree parameters
                // and the master rows together.
                dba.SetParam("SEDAI_NO", SqlDbType.Int, mstDannetsuToso.SEDAI_NO);
                dba.SetParam("UdtMeishoTekiyoPrm", SqlDbType.Structured
                    , SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtMeishoTekiyoPrm>(mstDannetsuToso.MeishoTekiyoPrm));
                dba.SetParam("UdtMstDannetsuToso", SqlDbType.Structured
                    , SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtMstDannetsuToso>(mstDannetsuToso.DannetsuTosoPrm));

                dba.ExecProcedure();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // The write reports through the same K0E0_MST_DANNETSU_TOSO group as
                    // GetMstDannetsuTosoList, so a caller sees the same SUCCESS and ERROR codes
                    // for the read and the write.
                    this.setStatus(ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO.SUCCESS);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO.ERROR);
                }
            }

            this.returnResponse();
        }
    }
}
