using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 型管理サービスインターフェース
    /// </summary>
    /// <see cref="K_ESCOMPASS_SERVER"/>
    [ServiceContract]
    public interface IE048_MstType
    {
        /// <summary>
        /// 型マスタ出力情報取得メソッド
        /// </summary>
        /// <param name="sedaiNo">世代番号</param>
        /// <returns> 型マスタデータ</returns>
        /// <seealso cref="E048_MstType.GetMstTypeList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstType> GetMstTypeList(int sedaiNo);

        /// <summary>
        /// 型マスタ書込み処理取得メソッド
        /// </summary>
        /// <param name="mstDataList">設定画面から取得した型マスタ情報</param>
        /// <seealso cref="E048_MstType.WriteMstType"/>
        [WebInvoke(Method = "POST")]
        [OperationContract]
        void WriteMstType(IEnumerable<UdtMstType> mstDataList);

    }
}
