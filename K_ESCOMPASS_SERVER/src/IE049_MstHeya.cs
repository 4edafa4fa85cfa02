using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 部屋管理サービスインターフェース
    /// </summary>
    /// <see cref="K_ESCOMPASS_SERVER"/>
    [ServiceContract]
    public interface IE049_MstHeya
    {
        /// <summary>
        /// 部屋マスタ出力情報取得メソッド
        /// </summary>
        /// <param name="sedaiNo">世代番号</param>
        /// <returns> 部屋マスタデータ</returns>
        /// <seealso cref="E049_MstHeya.GetMstHeyaList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstHeya> GetMstHeyaList(int sedaiNo);

        /// <summary>
        /// 部屋マスタ書込み処理取得メソッド
        /// </summary>
        /// <param name="mstDataList">設定画面から取得した部屋マスタ情報</param>
        /// <seealso cref="E049_MstHeya.WriteMstHeya"/>
        [WebInvoke(Method = "POST")]
        [OperationContract]
        void WriteMstHeya(IEnumerable<UdtMstHeya> mstDataList);


    }
}
