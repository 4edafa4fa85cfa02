/*
 * Declares a POST-only contract whose types are shared with other contracts. GetSearchBukenInf
 * returns the WsIOProjectBuken that IC050_Trash takes. GetGaiyoBunseki returns the
 * UdtGaiyoBunsekiJoho items that IC030_BukenUpdate reads and writes. GetChukomokuHeader returns
 * the same UdtReadSaimokuListRet items as ID000_DataImport.GetSaimokuList.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// C150:概要分析比較サービス用のインターフェース
    /// </summary>
    [ServiceContract]
    public interface IC150_GaiyoBunsekiHikaku
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsIOProjectBuken GetSearchBukenInf(WsSearchProjectBuken searchJoken);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtGaiyoBunsekiJoho> GetGaiyoBunseki(IEnumerable<UdtIOProjectBukenInf> bukenInf);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsGaiyoBunsekiHikaku GetSearchConditions(WsRequestGaiyoBunsekiHikaku enumerable);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtGaiyoBunsekiJoho> GetParameterJohoAll();

        /// <summary>
        /// sedaiNo here and motoTeiKbn below are plain int, so unlike the int? keys elsewhere, no
        /// null can be sent.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadSaimokuListRet> GetChukomokuHeader(int sedaiNo);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakeDetail> GetChukomokuJohoAll(int motoTeiKbn);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtGentaniJoho> GetGentaniJohoAll();
    }
}
