using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// ChangeHanyoMstShitenKanBukenHyojiModeのプロシージャのパラメータクラス
    /// </summary>
    public static class ChangeHanyoMstShitenKanBukenHyojiMode
    {
        /// <summary>旧モード</summary>
        public const string PRM_OLD_MODE_BIT = "OLD_MODE";
    }
	
	/// <summary>
    /// パスワード変更
    /// </summary>
    public static class ChangePassword
    {
        ///<summary>"旧パスワード"</summary>
        public const string PRM_OLD_PASSWORD_VARCHAR = "OLD_PASSWORD";
        ///<summary>"新パスワード"</summary>
        public const string PRM_NEW_PASSWORD_VARCHAR = "NEW_PASSWORD";
    }
	
	/// <summary>
	/// Parameter names for the estimate code check. It takes a project number, unlike
	/// CheckBukenCode_Brinetro, which takes a branch code. Only the string values have to match the
	/// procedure's parameter names. The constant names differ: this code text is
	/// PRM_MITSUMORI_CODE_TXT_NVARCHAR here but PRM_MITSUMORICODE_TXT_NVARCHAR in
	/// CreateBukenCodeShukei, and both send "MITSUMORICODE_TXT".
	/// </summary>
	public static class CheckBukenCode    {
        ///<summary>"プロジェクト番号"</summary>
        public const string PRM_PROJECT_NO_INT = "PROJECT_NO";
        ///<summary>"見積コードテキスト"</summary>
        public const string PRM_MITSUMORI_CODE_TXT_NVARCHAR = "MITSUMORICODE_TXT";
        ///<summary>"物件No"</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// CheckBukenCode_Fujitaのプロシージャのパラメータクラス
    /// </summary>
    public static class CheckBukenCode_Brinetro    {
        ///<summary>"支店コード"</summary>
        public const string PRM_SHITEN_CD_TXT = "SHITEN_CD";
        ///<summary>"見積コードテキスト"</summary>
        public const string PRM_MITSUMORI_CODE_TXT_NVARCHAR = "MITSUMORICODE_TXT";
        ///<summary>"物件No"</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 内訳・明細コードチェック
    /// </summary>
    public static class CheckCode
    {
        ///<summary>"物件No"</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        ///<summary>"内訳No"</summary>
        public const string PRM_UCHIWAKE_NO_BIGINT = "UCHIWAKE_NO";

        ///<summary>"内訳範囲定義"</summary>
        public const string PRM_UCHIWAKE_HANI_TYPE = "UdtReadUchiwakeTreeRet";
    }
	
	/// <summary>
    /// CheckDataSizeのプロシージャのパラメータクラス
    /// </summary>
    public static class CheckDataSize
    {
        ///<summary>"コメントによる制限"</summary>
        public const string PRM_PROJECT_CHECK_DATA_SIZE = "COMMENT_LIMIT";
    }
	
	/// <summary>
    /// CheckLicenseプロシージャのパラメータクラス
    /// </summary>
    public static class CheckLicense
    {
        /// <summary>"識別文字列"</summary>
        public const string PRM_SHIKIBETSU_MOJIRETSU_VARCHAR = "SHIKIBETSU_MOJIRETSU";
    }
	
	/// <summary>
    /// 物件番号タイプのCollectionを返す
    /// </summary>       
    public static class CollectionReadBangoType
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// CollectionReadBukenDALRIVOInfのプロシージャのパラメータクラス
    /// </summary>
    public static class CollectionReadBukenDALRIVOInf
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        ///<summary>当コード</summary>
        public const string PRM_TOU_CD_CHAR = "TOU_CD";
    }
	
	/// <summary>
    /// 物件合計集計のCollectionを返す
    /// </summary>       
    public static class CollectionReadBukenGroupSimulation
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 物件情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadBukenInf
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 物件設定のCollectionを返す
    /// </summary>       
    public static class CollectionReadBukenSetei
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 物件設定詳細のCollectionを返す
    /// </summary>       
    public static class CollectionReadBukenSeteiDetail
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 分析比較表のCollectionを返す
    /// </summary>       
    public static class CollectionReadBunsekiHikakuhyo
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// M様専用詳細書のCollectionを返す
    /// </summary>       
    public static class CollectionReadBunsekihyo
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 分析表（会社別）のCollectionを返す
    /// </summary>       
    public static class CollectionReadBunsekihyoKaisha
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 概要分析情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadGaiyoBunsekiJoho
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// GentaniJohoのCollectionを返す
    /// </summary>       
    public static class CollectionReadGentaniJoho
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 端数区分情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadHasuKbn
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 端数区分情報詳細のCollectionを返す
    /// </summary>       
    public static class CollectionReadHasuKbnDetail
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 意識設定情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadIshikiDetail
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 条件情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadJoken
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 条件情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadJokenDetail
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 鏡情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadKagami
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 控除情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadKohiDetail
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// リンク明細明細のCollectionを返す
    /// </summary>       
    public static class CollectionReadLinkMeisaiDetail
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// LinkMeisaiInfのCollectionを返す
    /// </summary>       
    public static class CollectionReadLinkMeisaiInf
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// リンク明細摘要のCollectionを返す
    /// </summary>       
    public static class CollectionReadLinkMeisaiTekiyo
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 明細明細のCollectionを返す
    /// </summary>       
    public static class CollectionReadMeisaiDetail
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// MeisaiFuzokuInfのCollectionを返す
    /// </summary>       
    public static class CollectionReadMeisaiFuzokuDetail
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 明細情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadMeisaiInf
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 明細摘要のCollectionを返す
    /// </summary>       
    public static class CollectionReadMeisaiTekiyo
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 印刷備考設定情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadPrintBikoSetei
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 印刷意識設定情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadPrintIshikiSetei
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 印刷会社別設定情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadPrintKaisoSetei
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 印刷設定情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadPrintSetei
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 印刷設定情報詳細のCollectionを返す
    /// </summary>       
    public static class CollectionReadPrintSeteiDetail
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// システム別合計情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadSetsubiShokeihi
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 物件集計のCollectionを返す
    /// </summary>       
    public static class CollectionReadSetsubiSimulation
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// S発注者見積情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadShitamitsumoriGyosha
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 総合計複雑内訳KgのシミュレーションのCollectionを返す
    /// </summary>       
    public static class CollectionReadSokatsuHeiUchiKg
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 総合計複雑系列のシミュレーションのCollectionを返す
    /// </summary>       
    public static class CollectionReadSokatsuHeiretsu
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 総合計当のシミュレーションのCollectionを返す
    /// </summary>       
    public static class CollectionReadSokatsuTou
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 総合計当内訳KgのシミュレーションのCollectionを返す
    /// </summary>       
    public static class CollectionReadSokatsuTouUchiKg
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 総合計当内訳明細のシミュレーションのCollectionを返す
    /// </summary>       
    public static class CollectionReadSokatsuTouUchiwake
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 総合計内訳明細のシミュレーションのCollectionを返す
    /// </summary>       
    public static class CollectionReadSokatsuUchiwake
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 単位情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadTani
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 内訳詳細のCollectionを返す
    /// </summary>       
    public static class CollectionReadUchiwakeDetail
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 内訳詳細FJTのCollectionを返す
    /// </summary>       
    public static class CollectionReadUchiwakeDetailDALRIVO
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        ///<summary>当コード</summary>
        public const string PRM_TOU_CD_CHAR = "TOU_CD";
    }
	
	/// <summary>
    /// 内訳詳細SDTのCollectionを返す
    /// </summary>       
    public static class CollectionReadUchiwakeDetailSdt
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        ///<summary>当コード</summary>
        public const string PRM_TOU_CD_CHAR = "TOU_CD";
    }
	
	/// <summary>
    /// 内訳合計集計のCollectionを返す
    /// </summary>       
    public static class CollectionReadUchiwakeGroupSimulation
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 内訳情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadUchiwakeInf
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// UchiwakeKeihiInfのCollectionを返す
    /// </summary>       
    public static class CollectionReadUchiwakeKeihiInf
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 内訳記号のCollectionを返す
    /// </summary>       
    public static class CollectionReadUchiwakeKigo
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 内訳労務情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadUchiwakeRomuInf
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// UchiwakeTekiyoのCollectionを返す
    /// </summary>       
    public static class CollectionReadUchiwakeTekiyo
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 要所情報のCollectionを返す
    /// </summary>       
    public static class CollectionReadYokosho
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 要所情報詳細のCollectionを返す
    /// </summary>       
    public static class CollectionReadYokoshoDetail
    {
        ///<summary>会社ID</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// 共通パラメータ
    /// </summary>
    public static class CommonParam
    {
        ///<summary>"ログインID"</summary>
        public const string PRM_LOGIN_ID_VARCHAR = "LOGIN_ID";
        ///<summary>"更新PG"</summary>
        public const string PRM_UPDATE_PG_VARCHAR = "UPDATE_PG";
    }
	
	/// <summary>
    /// 発注先評価削除
    /// </summary>
    public static class DeleteHachusakiHyoka
    {
        ///<summary>発注先評価No</summary>
        public const string PRM_HACHUSAKI_HYOKA_NO_PRM = "HACHUSAKI_HYOKA_NO";
    }
	
	/// <summary>
    /// DeleteHyoshiData
    /// </summary>
    public static class DeleteHyoshiData
    {
        /// <summary>物件一覧定義格納用</summary>
        public const string TYPE_IO_HYOSHI_LIST = "UdtIOHyoshiList";
    }
	
	/// <summary>
    /// DeleteMstHachusakiのプロシージャのパラメータクラス
    /// </summary>
    public static class DeleteMstHachusaki
    {
        ///<summary>発注先コード</summary>
        public const string PRM_HACHUSAKI_CD = "HACHUSAKI_CD";
    }
	
	/// <summary>
    /// DeleteMstMyJokenのプロシージャのパラメータクラス
    /// </summary>
    public static class DeleteMstMyJoken
    {
        ///<summary>マイ条件No</summary>
        public const string PRM_MY_JOKEN_NO = "MY_JOKEN_NO";
    }
	
	/// <summary>
    /// DeleteRiyoInf
    /// </summary>
    public static class DeleteRiyoInf
    {
        ///<summary>"識別文字列"</summary>
        public const string PRM_SHIKIBETSU_MOJIRETSU_VARCHAR = "SHIKIBETSU_MOJIRETSU";
    }
	
	/// <summary>
    /// I/O 物件番号整理
    /// </summary>
    public static class ImportProjectBukenII_DeleteTemp
    {
        ///<summary>整理番号</summary>
        public const string PRM_SEIRI_NO_BIGINT = "SeiriNo";
    }
	
	/// <summary>
    /// I/O外物件番号整理後処理
    /// </summary>
    public static class ImportProjectBukenII_FlushData
    {
        ///<summary>整理番号</summary>
        public const string PRM_SEIRI_NO_BIGINT = "SeiriNo";
        ///<summary>外部単価フラグ(明細附属内訳単価上)</summary>
        public const string PRM_MEISAI_FUZOKU_DEAIL_TANKA_UE_EXISTS_FLG_BIT = "ExistsFuzokuTankaKg";
    }
	
	/// <summary>
    /// MergeAccessLog
    /// </summary>
    public static class MergeAccessLog
    {
        ///<summary>会社ＩＤ</summary>
        public const string PRM_KAISHA_ID_CHAR = "KAISHA_ID";
        ///<summary>クライアント側のメソッド名</summary>
        public const string PRM_CLIENT_METHOD_NAME_CHAR = "CLIENT_METHOD_NAME";
        ///<summary>WEBサーバーのメソッド名</summary>
        public const string PRM_WEB_METHOD_NAME_CHAR = "WEB_METHOD_NAME";
        ///<summary>アクセス日付</summary>
        public const string PRM_ACCESS_DATE_DATE = "ACCESS_DATE";
    }
	
	/// <summary>
    /// ProjectCopyのプロシージャのパラメータクラス
    /// </summary>
    public static class ProjectCopy
    {
        ///<summary>"コピー元プロジェクト番号"</summary>
        public const string PRM_FROM_PROJECT_NO_INT = "FROM_PROJECT_NO";
        ///<summary>"コピー先プロジェクト番号"</summary>
        public const string PRM_TO_PROJECT_NO_INT = "TO_PROJECT_NO";
        ///<summary>"データコピー方法フラグ"</summary>
        public const string PRM_DATA_COPY_MODE_FLG_BIT = "DATA_COPY_MODE_FLG";
        /// <summary>"I/O専用物件情報"</summary>
        public const string PRM_IO_PROJECT_BUKEN_INF = "UdtIOProjectBukenInf";
    }
	
	/// <summary>
    /// 添付ファイル（全物件）一覧Data
    /// </summary>
    public static class ReadAllTenpuFileList
    {
        ///<summary>"オプションコード"</summary>
        public const string PRM_OPTION_CD = "OPTION_CD";
    }
	
	/// <summary>
    /// BUKKEN_EditingState検索(ｷｰ指定)
    /// </summary>
    public static class ReadBukenEditingStateByKey
    {
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// BunsekiHikakuhyoのプロシージャのパラメータクラス
    /// </summary>
    public static class ReadBunsekiHikakuhyo
    {
        ///<summary>物件No</summary>
        public const string PRM_BUKKEN_NO_INT = "BUKEN_NO";
        ///<summary>クリアフラグ</summary>
        public const string PRM_CLEAR_FLG = "CLEAR_FLG";
    }
	
	/// <summary>
    /// ReadBunsekiHyoのプロシージャのパラメータクラス
    /// </summary>
    public static class ReadBunsekiHyo
    {
        ///<summary>物件No</summary>
        public const string PRM_BUKKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// ReadBunsekiHyoAllのプロシージャのパラメータクラス
    /// </summary>
    public static class ReadBunsekiHyoAll
    {
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        ///<summary>クリアフラグ</summary>
        public const string PRM_CLEAR_FLG = "CLEAR_FLG";
    }
	
	/// <summary>
    /// BunsekiHyoMeisaiのプロシージャのパラメータクラス
    /// </summary>
    public static class ReadBunsekiHyoMeisai
    {
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        ///<summary>分析表コード</summary>
        public const string PRM_BUNSEKIHYO_CD_INT = "BUNSEKIHYO_CD";
        ///<summary>取得データ格納用</summary>
        public const string PRM_UDTBUNSEKIHYO = "UdtBunsekihyo";
    }
	
	/// <summary>
    /// ReadBunsekiKaisyaInfのプロシージャのパラメータクラス
    /// </summary>
    public static class ReadBunsekiKaisyaInf
    {
        ///<summary>物件No</summary>
        public const string PRM_BUKKEN_NO_INT = "BUKEN_NO";
    }
	
	/// <summary>
    /// "支払先Grid検索結果取得
    /// GyoshaSearchResult"
    /// </summary>
    public static class ReadGyoshaSearchResult
    {
        ///<summary>"見積作成者"</summary>
        public const string PRM_MITSUMORIGYOSHA_NM_VARCHAR = "MITSUMORIGYOSHA_NM";
        ///<summary>"物件名"</summary>
        public const string PRM_BUKEN_NM_VARCHAR = "BUKEN_NM";
        ///<summary>"科目名"</summary>
        public const string PRM_KAMOKU_NM_VARCHAR = "KAMOKU_NM";
        ///<summary>"名称"</summary>
        public const string PRM_MEISAI_NM_VARCHAR = "MEISAI_NM";
        ///<summary>"開始作成日"</summary>
        public const string PRM_START_UPDATE_DT_DATETIME = "START_UPDATE_DT";
        ///<summary>"終了作成日"</summary>
        public const string PRM_END_UPDATE_DT_DATETIME = "END_UPDATE_DT";
    }
	
	/// <summary>
    /// ReadMstMyJokenのプロシージャのパラメータクラス
    /// </summary>
    public static class ReadMstMyJoken
    {
        ///<summary>マイ条件No</summary>
        public const string PRM_MY_JOKEN_NO = "MY_JOKEN_NO";
    }
	
	/// <summary>
    /// ReadMstShutsuryoku_Buzaiのプロシージャのパラメータクラス
    /// </summary>
    public static class ReadMstShutsuryoku_Buzai
    {
        ///<summary>部材単価出力格納ビット</summary>
        public const string PRM_BUZAI_TANKA_SD = "BUZAI_TANKA_SD";
        ///<summary>一式見積出力格納ビット</summary>
        public const string PRM_ISSHIKI_MN_SD = "ISSHIKI_MN_SD";
        ///<summary>外部部材変換出力格納ビット</summary>
        public const string PRM_GAIBU_BUZAI_HENKAN_SD = "GAIBU_BUZAI_HENKAN_SD";
        ///<summary>印刷順出力格納ビット</summary>
        public const string PRM_INJI_JUN = "INJI_JUN";
        ///<summary>取得データ格納用</summary>
        public const string PRM_TREE = "TREE";
    }
	
	/// <summary>
    /// ReadMstShutsuryoku_YotoSekoBetsuのプロシージャのパラメータクラス
    /// </summary>
    public static class ReadMstShutsuryoku_YotoSekoBetsu
    {
        ///<summary>意匠部世代No</summary>
        public const string PRM_ISSHIKI_SEDAI_NO = "ISHIKI_SEDAI_NO";
        ///<summary>用途世光部世代No</summary>
        public const string PRM_YOTO_SEKO_SEDAI_NO = "YOTOSEKO_BUGAKARI_SEDAI_NO";
    }
	
	/// <summary>
    /// 見積条件帳票
    /// </summary>
    public static class ReadMyJokenList
    {
        ///<summary>"ログインID"</summary>
        public const string PRM_SEARCH_LOGIN_ID = "SEARCH_LOGIN_ID";
    }
	
	/// <summary>
    /// 世代No取得
    /// </summary>
    public static class ReadSedaiNo
    {
        ///<summary>"物件No"</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        ///<summary>"マスタ区分"</summary>
        public const string PRM_MASTER_KBN_INT = "MASTER_KBN";
    }
	
	/// <summary>
    /// ReadSetsubiGenkashukeiTのプロシージャのパラメータクラス
    /// </summary>
    public static class ReadSetsubiGenkashukeiT
    {
        ///<summary>物件No</summary>
        public const string PRM_BUKKEN_NO_INT = "BUKEN_NO";
        ///<summary>インプット元締区分</summary>
        public const string PRM_IN_MOTO_TEI_KBN_INT = "IN_MOTO_TEI_KBN";
        ///<summary>アウトプット元締区分</summary>
        public const string PRM_OUT_MOTO_TEI_KBN_INT = "OUT_MOTO_TEI_KBN";
        ///<summary>集計キー１</summary>
        public const string PRM_SHUKEIKEY1 = "SHUKEIKEY1";
    }
}
