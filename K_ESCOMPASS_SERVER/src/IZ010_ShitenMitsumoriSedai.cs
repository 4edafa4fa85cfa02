/*
 * Declares one operation that returns UdtSedaiKanriRet design-management rows for a UdtBukenInf;
 * GetSedaiKanriList in IZ010_SedaiKanri returns the same type but is keyed by a nullable master
 * kind.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    [ServiceContract]
    public interface IZ010_ShitenMitsumoriSedai
    {
        #region GetShitenMitsumorikiSedaiKanri
        /// <summary>
        /// 引数に渡される条件から、支店積算見積用設計管理一覧を取得する
        /// </summary>
        /// <param name="bukenInf"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtSedaiKanriRet> GetShitenMitsumorikiSedaiKanri(UdtBukenInf bukenInf);
        #endregion
    }
}
