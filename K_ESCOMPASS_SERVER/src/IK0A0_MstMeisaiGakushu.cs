/*
 * Declares master reads and writes over HTTP POST for three row types. GetMeisaiGakushuTekiyoList
 * and GetMeisaiGakushuKaishaList return rows that WriteMeisaiGakushuTekiyoList and
 * WriteMeisaiGakushuKaishaList accept back as collections. GetMeisaiGakushuList rows, by contrast,
 * are written through the WsMeisaiGakushu wrapper that WriteMeisaiGakushuList takes.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// GetMeisaiGakushuRefList is the only read here with an argument. It takes a collection of
    /// UdtMstMojiNinshiki and returns the same type, with the whole list sent as its one body
    /// parameter.
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstMeisaiGakushu
    {
        /// <summary>
        /// 明細_摘要マスタ情報取込
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstMeisaiGakushu> GetMeisaiGakushuList();


        /// <summary>
        /// 明細_摘要定型文マスタ情報取込
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstMeisaiGakushuTekiyo> GetMeisaiGakushuTekiyoList();

        /// <summary>
        /// 会社名マスタ情報取込
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstMeisaiGakushuKaisha> GetMeisaiGakushuKaishaList();

        /// <summary>
        /// 一覧選択した画面のデータ取込
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMeisaiGakushuList(WsMeisaiGakushu writeList);


        /// <summary>
        /// 摘要定型文マスタのデータ登録
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMeisaiGakushuTekiyoList(IEnumerable<UdtMstMeisaiGakushuTekiyo> writeList);

        /// <summary>
        /// 会社マスタのデータ登録
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMeisaiGakushuKaishaList(IEnumerable<UdtMstMeisaiGakushuKaisha> writeList);


        /// <summary>
        /// 参照する文字認識マスタ情報取込
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstMojiNinshiki> GetMeisaiGakushuRefList(IEnumerable<UdtMstMojiNinshiki> list);


    }
}
