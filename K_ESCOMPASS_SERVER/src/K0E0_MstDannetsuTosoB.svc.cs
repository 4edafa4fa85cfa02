/*
 * Serves the DannetsuTosoB master filtered by BUKEN_NO, together with the MeishoTekiyo tree. Each
 * read passes its key to a procedure, returns the rows and sets NO_DATA, SUCCESS or ERROR from the
 * return value and row count. The write sends BUKEN_NO, the MeishoTekiyo parameters and the
 * DannetsuTosoB rows in one procedure call, then reports SUCCESS or ERROR. Every operation ends
 * with returnResponse once its DataBaseAccess has been disposed.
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

    public class K0E0_MstDannetsuTosoB : KServiceBase, IK0E0_MstDannetsuTosoB
    {
        public IEnumerable<UdtMstDannetsuTosoB> GetMstDannetsuTosoBList(int? buken_No)
        {
            IEnumerable<UdtMstDannetsuTosoB> result = null;
            using (DataBaseAccess dba = getDataBaseAccess(typeof(ReadMstMainteDannetsuTosoBList).Name))
            {
                // buken_No is an int? and is forwarded to SetParam unchanged. No default is chosen
                // here when it is null.
                dba.SetParam("BUKEN_NO", SqlDbType.Int, buken_No);
                result = dba.ExecProcedure<UdtMstDannetsuTosoB>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // Count() runs only on a successful call. An empty result is NO_DATA, and any
                    // row at all gives SUCCESS.
                    if (result.Count() == 0)
                    {
                        this.setStatus(ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO_B.NO_DATA);
                    }
                    else
                    {
                        this.setStatus(ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO_B.SUCCESS);
                    }
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO_B.ERROR);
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
                // null key throws NullReferenceException before ExecProcedure.
                dba.SetParam("UdtMeishoTekiyoPrm", SqlDbType.Structured
                    , SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtMeishoTekiyoPrm>(mstMeishoTekiyoKey.MeishoTekiyoPrm));
                // This is the same procedure and status group as GetMstMeishoTekiyoTree in
                // K0E0_MstDannetsuToso, so both services return the tree in the same way.
                result = dba.ExecProcedure<UdtMeishoTekiyoTree>();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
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

        public void WriteMstDannetsuTosoB(WsMstMainteDannetsuTosoB mstDannetsuTosoB)
        {
            using (DataBaseAccess dba = getDataBaseAccess(typeof(WriteMstMainteDannetsuTosoB).Name))
            {
                // BUKEN_NO and both lists are sent in one call, with the lists as table-valued
                // parameters. The procedure therefore receives the tree parameters and the
                // DannetsuTosoB rows together.
                dba.SetParam("BUKEN_NO", SqlDbType.Int, mstDannetsuTosoB.BUKEN_NO);
                dba.SetParam("UdtMeishoTekiyoPrm", SqlDbType.Structured
                    , SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtMeishoTekiyoPrm>(mstDannetsuTosoB.MeishoTekiyoPrm));
                dba.SetParam("UdtMstDannetsuTosoB", SqlDbType.Structured
                    , SYMETEC_COMMON_LIB.Utility.DataObjectUtility.List2DataTable<UdtMstDannetsuTosoB>(mstDannetsuTosoB.DannetsuTosoBPrm));

                dba.ExecProcedure();
                if (dba.ReturnValue == SqlServerConstant.RETURN_VALUE.SUCCESS)
                {
                    // The write shares the K0E0_MST_DANNETSU_TOSO_B status group with
                    // GetMstDannetsuTosoBList, so its SUCCESS and ERROR codes are the same as the
                    // read's.
                    this.setStatus(ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO_B.SUCCESS);
                }
                else
                {
                    this.setStatus(ServiceStatusConstant.K0E0_MST_DANNETSU_TOSO_B.ERROR);
                }
            }

            this.returnResponse();
        }
    }
}
