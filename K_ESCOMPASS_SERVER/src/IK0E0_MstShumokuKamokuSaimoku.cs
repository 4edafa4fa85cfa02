/*
 * Declares a WCF service contract for three related lists: UdtMstShumoku, UdtMstKamoku and
 * UdtMstSaimoku. All operations are called by HTTP POST. Each of the three lists has a read keyed
 * by a WsMstShumokuKamokuSaimokuKey and a write that takes a sequence of the same element type
 * that read returns. A fourth read, GetShuKaSaimokuTree, takes the same key type and returns
 * UdtShumokuKamokuSaimokuTree nodes, and it has no write.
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
    /// GetShuKaSaimokuTree has the same name and signature as in the IK0E0_KamokuKensaku contract,
    /// so a class implicitly implementing both would serve both with one method. All three writes
    /// return void but are request-reply, so a server-side exception reaches the caller as a fault.
    /// </summary>
    [ServiceContract]
    public interface IK0E0_MstShumokuKamokuSaimoku
    {
        /// <summary>
        /// 種目マスタを抽出する
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstShumoku> GetMstShumokuList(WsMstShumokuKamokuSaimokuKey key);

        /// <summary>
        /// 科目マスタを抽出する
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKamoku> GetMstKamokuList(WsMstShumokuKamokuSaimokuKey key);

        /// <summary>
        /// 細目マスタを抽出する
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstSaimoku> GetMstSaimokuList(WsMstShumokuKamokuSaimokuKey key);

        /// <summary>
        /// 種目科目細目ツリーを抽出する
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShumokuKamokuSaimokuTree> GetShuKaSaimokuTree(WsMstShumokuKamokuSaimokuKey key);

        /// <summary>
        /// 種目を編集する
        /// </summary>
        /// <param name="shumokuList"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstShumokuList(IEnumerable<UdtMstShumoku> shumokuList);

        /// <summary>
        /// 科目を編集する
        /// </summary>
        /// <param name="kamokuList"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstKamokuList(IEnumerable<UdtMstKamoku> kamokuList);

        /// <summary>
        /// 細目を編集する
        /// </summary>
        /// <param name="saimokuList"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstSaimokuList(IEnumerable<UdtMstSaimoku> saimokuList);
    }
}
