/*
 * Declares one POST operation that returns the latest design list for a nullable master kind,
 * using the same UdtSedaiRet result type as GetSedaiList in IZ010_Sedai.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface IK0E0_SedaiSaishin
    {
        #region GetSedaiListSaishin
        /// <summary>
        /// 最新の設計一覧を取得する
        /// </summary>
        /// <param name="masterKbn">
        /// 　利用対象のマスタ種別
        /// </param>
        /// <returns>設計一覧</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtSedaiRet> GetSedaiListSaishin(int? masterKbn);
        #endregion
    }
}
