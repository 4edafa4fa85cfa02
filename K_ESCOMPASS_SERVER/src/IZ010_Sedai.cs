/*
 * Declares one POST operation that returns the design list for a nullable master kind;
 * GetSedaiListSaishin in IK0E0_SedaiSaishin has the same argument and result types.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface IZ010_Sedai
    {
        #region GetSedaiList
        /// <summary>
        /// 設計一覧を取得する
        /// </summary>
        /// <param name="masterKbn">
        /// 　利用対象のマスタ種別
        /// </param>
        /// <returns>設計一覧</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtSedaiRet> GetSedaiList(int? masterKbn);
        #endregion
    }
}
