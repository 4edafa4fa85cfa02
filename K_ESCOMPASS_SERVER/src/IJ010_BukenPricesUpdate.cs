/*
 * Declares a single write-only HTTP POST operation taking a WsBukenTankaPrm.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface IJ010_BukenPricesUpdate
    {

        /// <summary>
        /// UpdateBukenPrices returns void, so a caller learns only success or a fault, not the
        /// updated values.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void UpdateBukenPrices(WsBukenTankaPrm bukenTanka);

    }
}
