/*
 * Declares one POST operation that converts rates in bulk from a VmChangeRateInf and returns
 * nothing, so a failure can reach the client only as a service fault.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface IX020_ChangeRate
    {
        #region ChangeRate
        /// <summary>
        /// レート一括変換を行う
        /// </summary>
        /// <param name="rateInf"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void ChangeRate(VmChangeRateInf rateInf);
        #endregion
    }
}
