/*
 * Declares a WCF service contract with three read-only operations called by HTTP POST. Each takes
 * a plain int bukenNo, not a nullable one, and returns a sequence of its own result type, one each
 * for UdtReadShumokuListRet, UdtReadKamokuListRet and UdtReadSaimokuListRet.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;


namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// WebInvoke's default body style is bare, which allows at most one body parameter per
    /// operation, so adding a second parameter here also needs a wrapped body style.
    /// </summary>
    [ServiceContract]
    public interface IK0D0_ShumokuKamokuSaimoku
    {
        /// <summary>
        /// 種目マスタを抽出する
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadShumokuListRet> GetShumokuList(int bukenNo);

        /// <summary>
        /// 科目マスタを抽出する
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadKamokuListRet> GetKamokuList(int bukenNo);

        /// <summary>
        /// 細目マスタを抽出する
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadSaimokuListRet> GetSaimokuList(int bukenNo);
    }
}
