using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    // メモ: インターフェイス名 "IZ010_SedaiKanri" は、コードと構成ファイルの両方で "Z010_SedaiKanri" に変更できます。
    [ServiceContract]
    public interface IZ010_SedaiKanri
    {
        #region GetSedaiKanriList
        /// <summary>
        /// 設計一覧を取得する
        /// </summary>
        /// <param name="masterKbn">
        /// 　利用対象のマスタ種別
        /// </param>
        /// <returns>設計一覧</returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtSedaiKanriRet> GetSedaiKanriList(int? masterKbn);
        #endregion
    }
}
