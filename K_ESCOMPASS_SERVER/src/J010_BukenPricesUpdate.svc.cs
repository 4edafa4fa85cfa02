/*
 * Updates prices for one BUKEN_NO by running a single stored procedure. It sends that number plus
 * two table-valued parameters built from WsBukenTankaPrm, then records the NORMAL or ERROR status
 * of J010_BUKEN_PRICES_UPDATE and responds with no data.
 */
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_SERVER.Base;
using K_ESCOMPASS_SERVER_LIB.Constant.Procedure;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB.Constant;
using System.Collections.Generic;
using System.Data;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 部材価格更新クラス
    /// </summary>
    public class J010_BukenPricesUpdate : KServiceBase, IJ010_BukenPricesUpdate
    {
        /// <summary>
        /// 部材価格の更新
        /// </summary>
        /// <param name="bukenTanka"></param>
        public void UpdateBukenPrices(WsBukenTankaPrm bukenTanka)
        {
            using (var da = getDataBaseAccess(
                                typeof(UpdateTanka).Name,
                                "UpdateBukenPrices",
                                "c:\\src\\K-ESCOMPASS-下期リリース用□サポート\\K-ESCOMPASS_SERVER\\J010_BukenPricesUpdate.svc.cs"))
            {
                
                // bukenTanka is dereferenced here, so a null argument throws before any parameter
                // is set.
                da.SetParam("BUKEN_NO", SqlDbType.Int, bukenTanka.BukenNo);

                DataObjectUtility.List2DataTable(bukenTanka.UchiwakeTree);

                // The single BukenTankaPrm is wrapped in a one-element list so it becomes a
                // one-row table for the Structured parameter UdtBukenTankaPrm.
                var UdtBukenTankaPrm = new List<UdtBukenTankaPrm>(){bukenTanka.BukenTankaPrm};
                DataTable tanka = DataObjectUtility.List2DataTable(UdtBukenTankaPrm);
                da.SetParam("UdtBukenTankaPrm", SqlDbType.Structured, tanka);

                // UwagakiSeteiPrm is already a collection, so it is converted directly, without
                // the wrapping used for BukenTankaPrm.
                da.SetParam("UdtUwagakiSeteiPrm", SqlDbType.Structured, DataObjectUtility.List2DataTable(bukenTanka.UwagakiSeteiPrm));
                
                da.ExecProcedure();

                // Since the method is void and reads no rows, the status set here is the only
                // result it records; every non-NORMAL value falls to default.
                switch (da.ReturnValue)
                {
                    case SqlServerConstant.RETURN_VALUE.NORMAL:
                        setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.J010_BUKEN_PRICES_UPDATE.NORMAL);
                        break;

                    default:
                        setStatus(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.J010_BUKEN_PRICES_UPDATE.ERROR);
                        break;
                }
            }

            returnResponse();
        }
    }
}
