/*
 * Declares one read and one write over HTTP POST for UdtMstKosuShubetsu master rows.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
 
namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// GetMstKosuShubetsuList takes no key, and WriteMstKosuShubetsu accepts a collection of the
    /// same row type, so read rows can be edited and posted back.
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstKosuShubetsu
    {
        /// <summary>
        /// 工数種別情報取込
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKosuShubetsu> GetMstKosuShubetsuList();

        /// <summary>
        /// 工数種別マスタのデータ登録
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstKosuShubetsu(IEnumerable<UdtMstKosuShubetsu> mstDataList);
    }
}
