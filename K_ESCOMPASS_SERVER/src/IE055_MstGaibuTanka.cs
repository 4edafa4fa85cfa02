using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 見積単価管理サービスインターフェース
    /// </summary>
    /// <see cref="K_ESCOMPASS_SERVER"/>
    [ServiceContract]
    public interface IE055_MstGaibuTanka
    {
        /// <summary>
        /// 見積単価ツリー情報取得メソッド
        /// </summary>
        /// <see cref="E055_MstGaibuTanka.GetMstGaibuTankaTree"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstGaibuTankaTreeRet> GetMstGaibuTankaTree();

        /// <summary>
        /// 見積単価情報取得メソッド
        /// </summary>
        /// <param name="wsMstPrm">対象細目番号</param>
        /// <returns>見積単価情報</returns>
        /// <seealso cref="E055_MstGaibuTanka.GetMstGaibuTankaList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstGaibuTanka> GetMstGaibuTankaList(WsMstGaibuTanka wsMstPrm);

        /// <summary>
        /// 見積単価一覧更新メソッド
        /// </summary>
        /// <param name="editList">対象細目番号、単価</param>
        /// <seealso cref="E055_MstGaibuTanka.WriteMstGaibuTankaList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstGaibuTankaList(IEnumerable<UdtMstGaibuTanka> editList);
    }
}
