/*
 * Declares one HTTP POST operation that takes a UdtIOProjectBukenInf and returns a single
 * WsMunebetsuShukei object rather than a list of rows.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// GetMunebetsuShukei is the only operation, and its name alone sets its default address under
    /// this contract.
    /// </summary>
    [ServiceContract]
    public interface IG040_MunebetsuShukeiHyo
    {
        /// <summary>
        /// 部材別集計を取得します
        /// </summary>
        /// <param name="ioProjectBukenInf">物件情報</param>
        /// <returns>部材別集計</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMunebetsuShukei GetMunebetsuShukei(UdtIOProjectBukenInf ioProjectBukenInf);
    }
}
