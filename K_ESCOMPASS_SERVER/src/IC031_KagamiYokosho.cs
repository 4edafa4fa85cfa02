/*
 * Declares a POST-only contract in which most reads are keyed by a UdtIOProjectBukenInf. The
 * writes post back the WsKagamiYokosho and UdtIOBukenSetei objects that GetKagamiYokosho and
 * GetBukenSetei return.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// C031:鏡・表紙データ取得、物件設定詳細情報取得 サービスコントラクトの定義
    /// </summary>
    [ServiceContract]
    public interface IC031_KagamiYokosho
    {
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKagamiYokosho GetKagamiYokosho(UdtIOProjectBukenInf ioProjectBukenInf);

        /// <summary>
        /// Takes no parameter, so the POST body carries nothing and the caller cannot narrow the
        /// list returned.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstUkeoisha> GetUkeoishaList();

        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtKagamiKingakuRet> GetKingakuKeisan(UdtIOProjectBukenInf ioProjectBukenInf);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtIOBukenSetei GetBukenSetei(UdtIOProjectBukenInf ioProjectBukenInf);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteKagamiYokosho(WsKagamiYokosho kagamiYokosho);

        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteBukenSetei(UdtIOBukenSetei ioBukenSetei);
                
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtMstPrintSetei GetPrintSetei(UdtIOProjectBukenInf ioProjectBukenInf);

        /// <summary>
        /// Returns the same UdtIOBukenSeteiDetail element type as
        /// IC120_BukenSetei.GetMstBukenSeteiDetail, which takes no key at all.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOBukenSeteiDetail> GetBukenSeteiDetail(UdtIOProjectBukenInf iOProjectBukenInf);
    }
}
