using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 内訳詳細サービスインターフェース
    /// </summary>
    [ServiceContract]
    public interface IE013_UchiwakeShousai
    {
        /// <summary>
        /// 内訳詳細【経費】情報取得メソッド
        /// </summary>
        /// <param name="uchiwakeInfo">対象邸の内訳件数</param>
        /// <returns>明細情報</returns>
        /// <seealso cref="E013_UchiwakeShousai.GetUchiwakeKeihiList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOUchiwakeKeihiInf> GetUchiwakeKeihiList(UdtIOUchiwakeInf uchiwakeInfo);

        /// <summary>
        /// 内訳詳細【労務費】情報取得メソッド
        /// </summary>
        /// <param name="uchiwakeInfo">対象邸の内訳件数</param>
        /// <returns>明細情報</returns>
        /// <seealso cref="E013_UchiwakeShousai.GetUchiwakeRomuList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOUchiwakeRomuInf> GetUchiwakeRomuList(UdtIOUchiwakeInf uchiwakeInfo);

        /// <summary>
        /// 一括し付け情報取得メソッド
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>一括設置情報リスト</returns>
        /// <seealso cref="E013_UchiwakeShousai.GetMstSetsubiIkatsuBList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtSetsubiIkatsuB> GetMstSetsubiIkatsuBList(int? bukenNo);
    }
}
