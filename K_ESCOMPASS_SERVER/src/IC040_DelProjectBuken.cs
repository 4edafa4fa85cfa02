/*
 * Declares one POST operation that takes UdtIOProjectBukenInf_List items and answers with
 * UdtUchiwakeHaitaRet items, the same pair of types that SetBukenCollectionHaita uses in the
 * export contract.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// C040:物件情報削除 サービスコントラクトの定義
    /// </summary>
    [ServiceContract]
    public interface IC040_DelProjectBuken
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakeHaitaRet> WriteProjectBukenDelflg(IEnumerable<UdtIOProjectBukenInf_List> deleteTargetProjectBukenInf);
    }
}
