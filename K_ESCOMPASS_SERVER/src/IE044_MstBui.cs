using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;



namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 部位管理(L)サービスインターフェース
    /// </summary>
    /// <see cref="K_ESCOMPASS_SERVER"/>
    [ServiceContract]
    public interface IE044_MstBui
    {
        /// <summary>
        /// 部位マスタ出力情報取得メソッド
        /// </summary>
        /// <param name="sedaiNo">世代番号</param>
        /// <returns> 部位マスタデータ</returns>
        /// <seealso cref="GetMstBuiList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstBui> GetMstBuiList(int sedaiNo);

        /// <summary>
        /// 部位マスタ書込み処理取得メソッド
        /// </summary>
        /// <param name="mstDataList">設定画面から取得した部位マスタ情報</param>
        /// <seealso cref="WriteMstBui"/>
        [WebInvoke(Method = "POST")]
        [OperationContract]
        void WriteMstBui(IEnumerable<UdtMstBui> mstDataList);

        /// <summary>
        /// ユーザーコードマスタ出力情報取得メソッド
        /// </summary>
        /// <param name="userCdNo">ユーザーコード</param>
        /// <returns> ユーザーコードマスタデータ</returns>
        /// <seealso cref="GetMstUserCdList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstUserCd> GetMstUserCdList(int userCdNo);

        /// <summary>
        /// ユーザーコードマスタ書込み処理取得メソッド
        /// </summary>
        /// <param name="mstDataList">設定画面から取得したユーザーコードマスタ情報</param>
        /// <seealso cref="WriteMstUserCd"/>
        [WebInvoke(Method = "POST")]
        [OperationContract]
        void WriteMstUserCd(IEnumerable<UdtMstUserCd> mstDataList);
    }
}
