/*
 * Declares one read and one write over HTTP POST for UdtMstChotatsuBunrui master rows.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// GetChotatsuBunruiList takes no key, and WriteMstChotatsuBunrui accepts a collection of the
    /// same row type, so rows that are read can be edited and posted back.
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstChotatsuBunrui
    {
        /// <summary>
        /// 調達分類マスタ情報取込
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstChotatsuBunrui> GetChotatsuBunruiList();

        /// <summary>
        /// 調達分類マスタのデータ登録
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstChotatsuBunrui(IEnumerable<UdtMstChotatsuBunrui> mstDataList);
    }
}
