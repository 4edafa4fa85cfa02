using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    // メモ: インターフェイス名 "IK0N0_HanyoBunsho" は、コードと構成ファイルの両方で "K0N0_HanyoBunsho" に変更できます。
    [ServiceContract]
    public interface IK0N0_HanyoBunsho
    {
        #region GetHanyoBunshoAll
        /// <summary>
        /// 画面全体で使える文章を取得する
        /// </summary>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtHanyoBunshoRet> GetHanyoBunshoAll();
        #endregion

        #region GetHanyoBunsho
        /// <summary>
        /// 画面共通で使える文章を取得する
        /// </summary>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtHanyoBunshoRet> GetHanyoBunsho(int kbn);
        #endregion

        #region UpdateHanyoBunsho
        /// <summary>
        /// 引数で渡された値を使用して、汎用文章を更新する
        /// </summary>
        /// <param name="updateData"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void UpdateHanyoBunsho(IEnumerable<UdtHanyoBunshoRet> updateData);
        #endregion
    }
}
