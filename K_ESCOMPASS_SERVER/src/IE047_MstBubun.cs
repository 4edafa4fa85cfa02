using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 部分管理サービスインターフェース
    /// </summary>
    /// <see cref="K_ESCOMPASS_SERVER"/>
    [ServiceContract]
    public interface IE047_MstBubun
    {
        /// <summary>
        /// 部分マスタ出力情報取得メソッド
        /// </summary>
        /// <param name="sedaiNo">世代番号</param>
        /// <returns> 部分マスタデータ</returns>
        /// <seealso cref="E047_MstBubun.GetMstBubunList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstBubun> GetMstBubunList(int sedaiNo);

        /// <summary>
        /// 部分マスタ書込み処理取得メソッド
        /// </summary>
        /// <param name="mstDataList">設定画面から取得した部分マスタ情報</param>
        /// <seealso cref="E047_MstBubun.WriteMstBubun"/>
        [WebInvoke(Method = "POST")]
        [OperationContract]
        void WriteMstBubun(IEnumerable<UdtMstBubun> mstDataList);
    }
}
