/*
 * Declares one read and one write over HTTP POST for UdtMstMaker master rows.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// The write is named WriteMstMainteMaker rather than matching the read's name, and that exact
    /// spelling is its address.
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstMaker
    {
        /// <summary>
        /// メーカーマスタ情報取込
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstMaker> GetMstMakerList();

        /// <summary>
        /// メーカーマスタのデータ登録
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstMainteMaker(IEnumerable<UdtMstMaker> mstDataList);
    }
}
