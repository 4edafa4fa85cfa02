using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// 内訳明細検索一括サービスインターフェース
    /// </summary>
    [ServiceContract]
    public interface IE015_UchiwakeMeisaiKensakuChikan
    {
        /// <summary>
        /// 検索内訳情報リスト取得メソッド
        /// </summary>
        /// <param name="serchKey">検索条件クラス</param>
        /// <returns>内訳情報リスト</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.GetSearchUchiwakeList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakeSearchRet> GetSearchUchiwakeList(WsUchiwakeMeisaiSearchKey serchKey);

        /// <summary>
        /// 検索明細情報リスト取得メソッド
        /// </summary>
        /// <param name="serchKey">検索条件クラス</param>
        /// <returns>明細情報リスト</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.GetSearchMeisaiList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeisaiSearchRet> GetSearchMeisaiList(WsUchiwakeMeisaiSearchKey serchKey);

        /// <summary>
        /// 一括更新内訳情報リスト取得/更新メソッド
        /// </summary>
        /// <param name="serchKey">検索条件クラス</param>
        /// <returns>内訳情報リスト</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.WriteChikanUchiwakeList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakeSearchRet> WriteChikanUchiwakeList(WsUchiwakeMeisaiSearchKey serchKey);

        /// <summary>
        /// 一括更新明細情報リスト取得/更新メソッド
        /// </summary>
        /// <param name="serchKey">検索条件クラス</param>
        /// <returns>明細情報リスト</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.WriteChikanMeisaiList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeisaiSearchRet> WriteChikanMeisaiList(WsUchiwakeMeisaiSearchKey serchKey);

        /// <summary>
        /// 一括設定内訳情報リスト取得メソッド
        /// </summary>
        /// <param name="serchKey">一括設定検索条件クラス</param>
        /// <returns>内訳情報リスト</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.GetUchiwakeIkatsuShoriList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakeSearchRet> GetUchiwakeIkatsuShoriList(WsMeisaiIkatsuSearchKey serchKey);

        /// <summary>
        /// 一括設定明細情報リスト取得メソッド
        /// </summary>
        /// <param name="serchKey">一括設定検索条件クラス</param>
        /// <returns>明細情報リスト</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.GetMeisaiIkatsuShoriList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeisaiSearchRet> GetMeisaiIkatsuShoriList(WsMeisaiIkatsuSearchKey serchKey);

        /// <summary>
        /// 内訳情報取得メソッド
        /// </summary>
        /// <param name="serchKey">内訳情報取得用物件番号,内訳番号</param>
        /// <returns>内訳情報/見積単価</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.GetUchiwakeData"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsUchiwakeData GetUchiwakeData(WsUchiwakeSelect serchKey);

        /// <summary>
        /// 明細情報取得メソッド
        /// </summary>
        /// <param name="serchKey">明細情報取得用物件番号,明細番号</param>
        /// <returns>明細情報</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.GetMeisaiData"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMeisaiData GetMeisaiData(WsMeisaiSelect serchKey);

        /// <summary>
        /// 物件情報追加コメント持色情報リスト取得メソッド
        /// </summary>
        /// <param name="commentColorInfo">物件番号</param>
        /// <returns>物件情報追加コメント色情報リスト</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.GetBukenCommentColorList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtCommentColor> GetBukenCommentColorList(WsCommentColor commentColorInfo);

        /// <summary>
        /// 内訳単価自動メソッド
        /// </summary>
        /// <param name="searchKey">内訳一括設定サーチキー</param>
        /// <returns>内訳情報リスト</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.SetUchiwakeTankaJido"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakeSearchRet> SetUchiwakeTankaJido(WsMeisaiIkatsuSearchKey searchKey);

        /// <summary>
        /// 明細単価自動メソッド
        /// </summary>
        /// <param name="searchKey">明細一括設定サーチキー</param>
        /// <returns>内訳情報</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.SetMeisaiTankaJido"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeisaiSearchRet> SetMeisaiTankaJido(WsMeisaiIkatsuSearchKey searchKey);

        /// <summary>
        /// 明細単価自動(個別仕様)メソッド
        /// </summary>
        /// <param name="searchKey">明細一括設定サーチキー</param>
        /// <returns>内訳情報</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.SetMeisaiTankaJido_Dalrivo"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeisaiSearchRet> SetMeisaiTankaJido_Dalrivo(WsMeisaiIkatsuSearchKey searchKey);

        /// <summary>
        /// 内訳拝太情報取得メソッド
        /// </summary>
        /// <param name="info">内訳情報特定キー</param>
        /// <returns>内訳拝太情報</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.GetHaitaInfo"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakeHaitaRet> GetHaitaInfo(IEnumerable<UdtKeyBukenUchiwakePrm> info);

        /// <summary>
        /// 内訳データ取得メソッド(内訳情報/見積単価)
        /// </summary>
        /// <param name="keyInfo">内訳キー情報</param>
        /// <returns>内訳情報/見積単価情報</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<VmUchiwakeSearchRet> GetUchiwakeRelationData(IEnumerable<UdtKeyBukenUchiwakePrm> keyInfo);

        /// <summary>
        /// 明細データ取得メソッド(明細情報)
        /// </summary>
        /// <param name="keyInfo">明細キー情報</param>
        /// <returns>明細情報/内訳情報</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<VmMeisaiSearchRet> GetMeisaiRelationData(IEnumerable<UdtKeyMeisaiInfPrm> keyInfo);

        /// <summary>
        /// 内訳キー情報からの内訳詳細データ取得メソッド
        /// </summary>
        /// <param name="keyInfo">内訳キー情報</param>
        /// <returns>内訳情報リスト</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOUchiwakeInf> GetUchiwakeInfData(IEnumerable<UdtKeyBukenUchiwakePrm> keyInfo);

        /// <summary>
        /// 明細キー情報からの明細詳細データ取得メソッド
        /// </summary>
        /// <param name="keyInfo">明細キー情報</param>
        /// <returns>明細情報リスト</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOMeisaiInf> GetMeisaiInfData(IEnumerable<UdtKeyMeisaiInfPrm> keyInfo);

        /// <summary>
        /// 現場原価情報取得メソッド
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>見積単価情報</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.GetMeisaiGenkaData"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtGenkaHikakuListRet> GetMeisaiGenkaData(int bukenNo);

        /// <summary>
        /// 明細単価/金額一括変換リスト取得メソッド
        /// </summary>
        /// <param name="prm">物件番号</param>
        /// <returns>単価/金額リスト取得</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.GetMeisaiTankaKingaku"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeisaiTankaKingaku> GetMeisaiTankaKingaku(WsReadMeisaiTankaKingakuPrm prm);

        /// <summary>
        /// 発注先・実績比較情報
        /// </summary>
        /// <param name="prm">物件番号</param>
        /// <returns>発注先・実績比較情報取得</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.GetHachusakiHyokaList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadHachusakiHyokaListRet> GetHachusakiHyokaList(WsHachusakiHyokaPrm prm);

        /// <summary>
        /// マイ条件一覧取得処理取得メソッド
        /// </summary>
        /// <param name="searchLoginId">検索するログインID</param>
        /// <returns>IEnumerable<UdtReadMyJokenListRet></returns>
        /// <seealso cref="ReadMyJokenList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadMyJokenListRet> GetMyJokenList(string searchLoginId);

        /// <summary>
        /// マイ条件一覧書込み処理
        /// </summary>
        /// <param name="myJoken">マイ条件</param>
        /// <seealso cref="WriteMyJoken"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMyJoken(UdtMyJoken myJoken);

        /// <summary>
        /// マイ条件一覧削除処理
        /// </summary>
        /// <param name="myJokenNo">マイ条件No</param>
        /// <seealso cref="DeleteMyJoken"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void DeleteMyJoken(long myJokenNo);

        /// <summary>
        /// マイ条件情報を取得する
        /// </summary>
        /// <param name="myJokenNo">マイ条件No</param>
        /// <seealso cref="GetMyJoken"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtMyJoken GetMyJoken(long myJokenNo);

        /// <summary>
        /// 汎用明細検索リスト取得メソッド
        /// </summary>
        /// <param name="kensakuJoken">検索条件情報</param>
        /// <returns>内訳/明細情報リスト</returns>
        /// <seealso cref="E015_UchiwakeMeisaiKensakuChikan.GetHanyoKensakuList"/>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadMeisaiHanyoKensakuListRet> GetHanyoKensakuList(VmHanyoKensaku kensakuJoken);
    }
}
