using System.Collections.Generic;
using System.Data.SqlClient;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER
{
    #region ■マスタ登録・更新系（K0A0）

    /// <summary>
    /// マスタ①明細文節クラス
    /// </summary>
    [ServiceContract]
	public interface IK0A0_MstMeishoBunrui
	{
		/// <summary>
        /// 明細文節マスタを取得する。
        /// </summary>
        /// <returns>UdtMstBunrui：UDT_明細文節マスタデータ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
		IEnumerable<UdtMstMeishoBunrui> GetMstMeishoBunruiList();
		
		/// <summary>
        /// 明細文節マスタを更新する。
        /// </summary>
        /// <param name="mstDataList">明細文節Data</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstMeishoBunrui(IEnumerable<UdtMstMeishoBunrui> mstDataList);
	}

    /// <summary>
    /// マスタ④文字認識クラス
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstMojiNinshiki
    {
        /// <summary>
        /// 文字認識マスタを取得する。
        /// </summary>
        /// <param name="kaisha_No">会社コード</param>
        /// <returns>UdtMstMainteMojiNinshiki：UDT_文字認識メンテナンスマスタデータ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstMojiNinshiki> GetMstMainteMojiNinshikiList(int? kaisha_No);

        /// <summary>
        /// 文字認識マスタを更新する。
        /// </summary>
        /// <param name="mstDataList">文字認識Data</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstMainteMojiNinshiki(IEnumerable<UdtMstMojiNinshiki> mstDataList);

        /// <summary>
        /// 文字認識マスタを取得する。
        /// </summary>
        /// <returns>UdtMstMainteMojiNinshiki：UDT_文字認識メンテナンスマスタデータ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstMojiNinshiki> GetMstMainteMojiBuzaiList();
    }

    /// <summary>
    /// マスタ⑤世代クラス
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstSedai
    {
        /// <summary>
        /// 世代マスタを取得する
        /// </summary>
        /// <param name="masterKbn">取得マスタ区分</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstSedai> GetSedaiList(int masterKbn);

        /// <summary>
        /// 世代マスタの更新を行う。
        /// </summary>
        /// <param name="editTargetList">編集対象のデータリスト</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void EditSedaiMst(IEnumerable<UdtMstSedai> editTargetList);
    }

    /// <summary>
    /// マスタ⑥施行クラス
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstSeko
    {
        /// <summary>
        /// 世代No、部件No、財産コード、開始年月日をもとに施行マスタ一覧情報を取得し返却する
        /// </summary>
        /// <param name="masterKey">科目マスタ検索用の各Key項目が格納されたクラス</param>
        /// <returns>施行マスタ表示用一覧情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadSekoListRet> GetSekoList(WsKamokuMasterKey masterKey);

        /// <summary>
        /// 施行マスタ参照の際に必要な情報を取得し返却する。
        /// </summary>
        /// <returns>マスタ情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstSeko> GetMstSekoList();

        /// <summary>
        /// 施行マスタ情報を更新する。
        /// </summary>
        /// <param name="mstDataList">施行マスタ情報クラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstSeko(IEnumerable<UdtMstSeko> mstDataList);
    }

    /// <summary>
    /// マスタ⑦支店クラス
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstShiten
    {
        /// <summary>
        /// 支店マスタ参照の際に必要な情報を取得し返却する。
        /// </summary>
        /// <returns>マスタ情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstShiten> GetMstShitenList();

        /// <summary>
        /// 支店マスタ情報を更新する。
        /// </summary>
        /// <param name="mstDataList">支店マスタ情報クラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstShiten(IEnumerable<UdtMstShiten> mstDataList);
    }

    /// <summary>
    /// マスタ⑧単位クラス
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstTani
    {
        /// <summary>
        /// 単位マスタ参照の際に必要な情報を取得し返却する。
        /// </summary>
        /// <returns>マスタ情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstTani> GetMstTaniList();

        /// <summary>
        /// 単位マスタ情報を更新する。
        /// </summary>
        /// <param name="mstDataList">単位マスタ情報クラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstTani(IEnumerable<UdtMstTani> mstDataList);

        /// <summary>
        /// 単位マスタ参照の際に必要な情報を取得し返却する。
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <returns>マスタ情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstTani> GetBukenTaniList(int? bukenNo);

        /// <summary>
        /// 物件単位マスタ情報を更新する。
        /// </summary>
        /// <param name="mstDataList">物件単位マスタ情報クラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteBukenTani(WsTani mstDataList);

        /// <summary>
        /// 協力業者マスタ参照の際に必要な情報を取得し返却する。
        /// </summary>
        /// <returns>マスタ情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKyouryokuGyousha> GetMstKyouryokuGyoushaList();

        /// <summary>
        /// 協力業者マスタ情報を更新する。
        /// </summary>
        /// <param name="mstDataList">協力業者マスタ情報クラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstKyouryokuGyousha(IEnumerable<UdtMstKyouryokuGyousha> mstDataList);

        /// <summary>
        /// 物件協力業者マスタ参照の際に必要な情報を取得し返却する。
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <returns>マスタ情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKyouryokuGyousha> GetBukenKyouryokuGyoushaList(int? bukenNo);

        /// <summary>
        /// 物件協力業者マスタ情報を更新する。
        /// </summary>
        /// <param name="mstDataList">物件協力業者マスタ情報クラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteBukenKyouryokuGyousha(WsKyouryokuGyousha mstDataList);
    }

    /// <summary>
    /// マスタ⑨単位変換クラス
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstTaniHenkan
    {
        /// <summary>
        /// 単位変換マスタ参照の際に必要な情報を取得し返却する。
        /// </summary>
        /// <returns>マスタ情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstTaniHenkan> GetMstTaniHenkanList();

        /// <summary>
        /// 単位変換マスタ情報を更新する。
        /// </summary>
        /// <param name="mstDataList">単位変換マスタ情報クラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstTaniHenkan(IEnumerable<UdtMstTaniHenkan> mstDataList);
    }

    /// <summary>
    /// マスタ⑩低価格クラス
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstTeiKakeritsu
    {
        /// <summary>
        /// 低価率マスタ一覧情報を取得して返却する
        /// </summary>
        /// <returns>低価率マスタ一覧情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstTeiKakeritsu> GetTeiKakeritsuList();

        /// <summary>
        /// 低価格マスタ情報を更新する。
        /// </summary>
        /// <param name="prm">更新用パラメータ</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstTeiKakeritsu(WsUpdateMstTeiKakeritsuPrm prm);

        /// <summary>
        /// 世代Noをもとに低価率マスタ一覧情報を取得して返却する(新)
        /// </summary>
        /// <param name="teiKakeristuSedaiNo">画面から受け取った世代番号</param>
        /// <returns>低価率マスタ一覧情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstTeiKakeritsuNew> GetTeiKakeritsuListNew(int? teiKakeristuSedaiNo);

        /// <summary>
        /// 集計区分毎の表題リストを取得して返却する。
        /// </summary>
        /// <param name="prm">集計区分</param>
        /// <returns>表題一覧情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtHanyoNameRet> ReadGroupNmList(WsMstGroupNm prm);

        /// <summary>
        /// 世代Noをもとに概要案分マスタ一覧情報を取得して返却する
        /// </summary>
        /// <param name="teiKakeritsuSedaiNo">画面から受け取った世代番号</param>
        /// <returns>概要案分マスタ一覧情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtGaiyoBunsekiJoho> ReadGaiyoBunsekiJohoMst(int? teiKakeritsuSedaiNo);

        /// <summary>
        /// 世代Noをもとに技術歩掛マスタ一覧情報を取得して返却する
        /// </summary>
        /// <param name="teiKakeritsuSedaiNo">画面から受け取った世代番号</param>
        /// <returns>技術歩掛情報一覧情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtGentaniJoho> ReadGentaniJohoMst(int? teiKakeritsuSedaiNo);
    }

    /// <summary>
    /// マスタ⑬取り込みクラス
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstTorikomi
    {
        /// <summary>
        /// 設備コード、施行コード、区分をもとに施行歩掛別マスタ、施行後掛別部位マスタの取込を行い、結果を返却する
        /// </summary>
        /// <param name="prm">WsMstTorikomiクラス</param>
        /// <returns>UDT取込マスタ登録結果クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtMstTorikomi_WriteRet writeMstTorikomi(WsMstTorikomi prm);

        /// <summary>
        /// 取込52出力物件資機材データ参照
        /// </summary>
        /// <param name="prm">WsMstTorikomiクラス</param>
        /// <returns>出力物件資機材データ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstShutsuryoku_Buzai> readMstShutsuryokuBuzai(WsMstTorikomi prm);

        /// <summary>
        /// 取込52用集約施行ﾃﾞｰﾀ参照
        /// </summary>
        /// <param name="prm">WsMstTorikomiクラス</param>
        /// <returns>集約施行データ</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstShutsuryokuYotoSekoBugakari> readMstShutsuryokuYose(WsMstTorikomi prm);
    }

    /// <summary>
    /// マスタ13受発者クラス
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstUkeoisha
    {
        /// <summary>
        /// 受発者マスタ一覧情報を取得して返却する
        /// </summary>
        /// <returns>受発者マスタ表示用一覧情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstUkeoisha> GetUkeoishaList();

        /// <summary>
        /// 受発者マスタ更新処理
        /// </summary>
        /// <param name="editTargetList">編集対象のデータリスト</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void EditUkeoishaMst(IEnumerable<UdtMstUkeoisha> editTargetList);
    }

    /// <summary>
    /// ユーザーマスタクラス
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstUser
    {
        /// <summary>
        /// ユーザーマスタ一覧情報を取得して返却する
        /// </summary>
        /// <returns>ユーザーマスタ表示用一覧情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstUser> GetUserList();

        /// <summary>
        /// ユーザーマスタ更新処理
        /// </summary>
        /// <param name="editTargetList">編集対象のデータリスト</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void EditUserMst(IEnumerable<UdtMstUser> editTargetList);
    }

    /// <summary>
    /// マスタ⑭用途クラス
    /// </summary>
    [ServiceContract]
    public interface IK0A0_MstYoto
    {
        /// <summary>
        /// 施行マスタ一覧Key情報を取得して返却する。
        /// </summary>
        /// <param name="masterKey">科目マスタ検索用の各Key項目が格納されたクラス</param>
        /// <returns>用途マスタリスト</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadYotoListRet> GetYotoList(WsKamokuMasterKey masterKey);

        /// <summary>
        /// 施行マスタ参照の際に必要な情報を取得し返却する。
        /// </summary>
        /// <returns>マスタ情報クラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstYoto> GetMstYotoList();

        /// <summary>
        /// 用途マスタ情報を更新する。
        /// </summary>
        /// <param name="mstDataList">施行マスタ情報クラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstYoto(IEnumerable<UdtMstYoto> mstDataList);
    }
    #endregion

    #region ■マスタ登録・更新系（K0B0）

    /// <summary>
    /// 汎用名称マスタクラス
    /// </summary>
    [ServiceContract]
    public interface IK0B0_MstHanyoMeisho
    {
        /// <summary>
        /// 汎用名称マスタ情報を取得して返却する
        /// </summary>
        /// <returns>汎用名称マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstHanyoMeisho> GetMstHanyoMeishoList();

        /// <summary>
        /// 汎用名称マスタ情報を取得して返却する
        /// </summary>
        /// <returns>汎用名称マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstHanyoMeisho> GetMstHanyoMeishoDetailList();

        /// <summary>
        /// 汎用名称マスタ情報を更新する
        /// </summary>
        /// <param name="mstHanyoMeisho">汎用名称マスタクラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstHanyoMeisho(IEnumerable<UdtMstHanyoMeisho> mstHanyoMeisho);

        /// <summary>
        /// 汎用数値マスタ情報を取得して返却する
        /// </summary>
        /// <returns>汎用数値マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstHanyoSuchi> GetMstHanyoSuchiList();

        /// <summary>
        /// 汎用数値マスタ情報を取得して返却する
        /// </summary>
        /// <returns>汎用数値マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstHanyoSuchi> GetMstHanyoSuchiDetailList();

        /// <summary>
        /// 汎用数値マスタ情報を更新する
        /// </summary>
        /// <param name="mstHanyoSuchi">汎用数値マスタクラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstHanyoSuchi(IEnumerable<UdtMstHanyoSuchi> mstHanyoSuchi);
    }

    /// <summary>
    /// 端数調整区分マスタクラス
    /// </summary>
    [ServiceContract]
    public interface IK0B0_MstHasuChoseiKbn
    {
        /// <summary>
        /// 端数区分マスタ情報を取得して返却する
        /// </summary>
        /// <returns>端数区分マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstHasuKbn> GetHasuKbnList();

        /// <summary>
        /// 端数区分マスタ情報を取得して返却する
        /// </summary>
        /// <returns>端数区分メンテマスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstHasuKbn> GetMstMainteHasuKbnList();

        /// <summary>
        /// 端数区分マスタ情報を取得して返却する
        /// </summary>
        /// <returns>端数区分メンテ詳細マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstHasuKbnDetail> GetMstMainteHasuKbnDetailList();

        /// <summary>
        /// 端数区分メンテマスタ情報を更新する
        /// </summary>
        /// <param name="mstHasuKbn">端数区分メンテマスタクラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstMainteHasuKbn(WsMstMainteHasuKbn mstHasuKbn);

        /// <summary>
        /// 物件端数区分マスタを取得して返却する
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <returns>物件端数区分マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstHasuKbn> GetBukenHasuKbnList(int? bukenNo);

        /// <summary>
        /// 物件端数区分マスタ詳細を取得して返却する
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <returns>物件端数区分詳細マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstHasuKbnDetail> GetBukenHasuKbnDetailList(int? bukenNo);

        /// <summary>
        /// 物件端数区分メンテマスタ情報を更新する
        /// </summary>
        /// <param name="mstHasuKbn">端数区分メンテマスタクラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteBukenHasuKbn(WsMstMainteHasuKbn mstHasuKbn);
    }

    /// <summary>
    /// 歩掛調整区分マスタクラス
    /// </summary>
    [ServiceContract]
    public interface IK0B0_MstSedaiChoseiKanri
    {
        /// <summary>
        /// 世代調整管理マスタ情報を取得して返却する
        /// </summary>
        /// <returns>歩掛調整管理マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstSedaiKanri> GetMstSedaiKanriList();

        /// <summary>
        /// 世代調整管理マスタ情報を取得して返却する
        /// </summary>
        /// <returns>歩掛調整管理詳細マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstSedaiKanriDetail> GetMstSedaiKanriDetailList();

        /// <summary>
        /// 世代調整管理マスタ情報を更新する
        /// </summary>
        /// <param name="mstSedaiKanri">歩掛調整管理メンテマスタクラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstSedaiKanri(WsMstMainteSedaiKanri mstSedaiKanri);
    }

    /// <summary>
    /// 世代調整管理マスタクラス
    /// </summary>
    [ServiceContract]
    public interface IK0B0_MstSedaiKanri
    {
        /// <summary>
        /// 歩掛調整管理マスタ情報を取得して返却する
        /// </summary>
        /// <returns>歩掛調整管理マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstSedaiKanri> GetMstSedaiKanriList();

        /// <summary>
        /// 歩掛調整管理マスタ情報を取得して返却する
        /// </summary>
        /// <returns>歩掛調整管理詳細マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstSedaiKanriDetail> GetMstSedaiKanriDetailList();

        /// <summary>
        /// 歩掛調整管理マスタ情報を更新する
        /// </summary>
        /// <param name="mstSedaiKanri">歩掛調整管理メンテマスタクラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstSedaiKanri(WsMstMainteSedaiKanri mstSedaiKanri);
    }
    #endregion

    #region ■マスタ登録・更新系（K0C0）

    /// <summary>
    /// 外部文節変換関連
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstBukenGaiyoBunseki
    {
        /// <summary>
        /// 物件外部文節変換マスタ登録データを読み込む（世代調整管理メンテ参照）
        /// </summary>
        /// <param name="ws">入力パラメータ</param>
        /// <returns>物件外部文節変換登録UI用マスタ構造体</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMstMainteGaiyoBunseki GetMstBukenGaiyoBunseki(WsMstMainteGaiyoBunseki ws);

        /// <summary>
        /// 物件外部文節変換マスタ登録データの物件単位登録処理を行う
        /// </summary>
        /// <param name="ws">物件外部品変換マスタ登録構造体</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstBukenGaiyoBunseki(WsMstMainteGaiyoBunseki ws);
    }

    /// <summary>
    /// 外部品変換
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstGaibuBuzaiHenkan
    {
        /// <summary>
        /// 外部品変換マスタ登録データを読み込む。
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>外部品変換マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstGaibuBuzaiHenkan> GetMstGaibuBuzaiHenkanList(int? sedai_No);

        /// <summary>
        /// 外部品変換マスタ登録データの登録処理を行う。
        /// </summary>
        /// <param name="mstDataList">UdtMstGaibuBuzaiHenkanクラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstGaibuBuzaiHenkan(IEnumerable<UdtMstGaibuBuzaiHenkan> mstDataList);
    }

    /// <summary>
    /// 現単カード情報の登録メンテ
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstGentani
    {
        /// <summary>
        /// 現単カード情報の登録メンテ画面で使うマスタ一覧を取得する
        /// </summary>
        /// <param name="ws">ws.Buken_KanriNo:物件部件管理No</param>
        /// <returns>初期表示データ取得結果クラス(全マスタ構造体)</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMstMainteGentani GetMstGentani(WsMstMainteGentani ws);


        /// <summary>現単カード情報の登録メンテ(年度カード名称)
        /// </summary>
        /// <param name="ws">登録データ</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstGentani(WsMstMainteGentani ws);
    }

    /// <summary>
    /// 任意順位マスタクラス
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstInjijun
    {
        /// <summary>
        /// 任意順位マスタ情報を取得して返却する
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>任意順位マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstInjijun> GetMstInjijunList(int? sedai_No);

        /// <summary>
        /// 任意順位マスタ情報を更新する
        /// </summary>
        /// <param name="mstInjijun">全件の任意順位マスタクラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstInjijun(IEnumerable<UdtMstInjijun> mstInjijun);
    }

    /// <summary>
    /// 任意順位B(部件)マスタクラス
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstInjijunB
    {
        /// <summary>
        /// 任意順位部件マスタ情報を取得して返却する
        /// </summary>
        /// <param name="buken_No">部件番号</param>
        /// <returns>任意順位部件マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstInjijunB> GetMstInjijunBList(int? buken_No);
        
        /// <summary>
        /// 任意順位部件マスタ情報を更新する
        /// </summary>
        /// <param name="mstInjijunB">全件の任意順位部件マスタ</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstInjijunB(IEnumerable<UdtMstInjijunB> mstInjijunB);
    }

    /// <summary>
    /// 意識集約B(共通)クラス
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstIshikiShuyaku
    {
        /// <summary>
        /// 意識集約マスタ情報を取得して返却する
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>意識集約マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstIshikiShuyaku> GetMstIshikiShuyakuList(int? sedai_No);

        /// <summary>
        /// 意識集約マスタ情報を更新する
        /// </summary>
        /// <param name="mstIshikiShuyaku">全件の意識集約マスタクラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstIshikiShuyaku(IEnumerable<UdtMstIshikiShuyaku> mstIshikiShuyaku);
    }

    /// <summary>
    /// 意識集約B(部件)マスタクラス
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstIshikiShuyakuB
    {
        /// <summary>
        /// 意識集約部件マスタ情報を取得して返却する
        /// </summary>
        /// <param name="buken_NO">物件部件管理No</param>
        /// <returns>意識集約部件マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstIshikiShuyakuB> GetMstIshikiShuyakuBList(int? buken_NO);

        /// <summary>
        /// 意識集約部件マスタ情報を更新する
        /// </summary>
        /// <param name="mstIshikiShuyakuB">全件の意識集約部件マスタクラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstIshikiShuyakuB(IEnumerable<UdtMstIshikiShuyakuB> mstIshikiShuyakuB);
    }

    /// <summary>
    /// 改装歩掛(共通)クラス
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstKaisoHasu
    {
        /// <summary>
        /// 改装歩掛マスタ情報を取得して返却する
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>改装歩掛マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKaisoHasu> GetMstKaisoHasuList(int? sedai_No);

        /// <summary>
        /// 改装歩掛マスタ情報全件を更新する
        /// </summary>
        /// <param name="mstKaisoHasu">全件の改装歩掛マスタクラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstKaisoHasu(IEnumerable<UdtMstKaisoHasu> mstKaisoHasu);
    }

    /// <summary>
    /// 改装歩掛(部件)クラス
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstKaisoHasuB
    {
        /// <summary>
        /// 改装歩掛部件マスタ情報を取得して返却する
        /// </summary>
        /// <param name="buken_No">物件部件管理No</param>
        /// <returns>改装歩掛部件マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKaisoHasuB> GetMstKaisoHasuBList(int? buken_No);

        /// <summary>
        /// 改装歩掛部件マスタ情報全件を更新する
        /// </summary>
        /// <param name="mstKaisoHasuB">全件の改装歩掛部件マスタクラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstKaisoHasuB(IEnumerable<UdtMstKaisoHasuB> mstKaisoHasuB);
    }

    /// <summary>
    /// 企画対象外クラス
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstKigakuTaishogai
    {
        /// <summary>
        /// 企画対象外マスタ情報を取得して返却する
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>企画対象外マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKigakuTaishogai> GetMstKigakuTaishogaiList(int? sedai_No);

        /// <summary>
        /// 企画対象外マスタ情報を更新する
        /// </summary>
        /// <param name="mstKigakuTaishogaiList">全件の企画対象外マスタクラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstKigakuTaishogai(IEnumerable<UdtMstKigakuTaishogai> mstKigakuTaishogaiList);
    }

    /// <summary>
    /// 企画対象外B(部件)マスタクラス
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstKigakuTaishogaiB
    {
        /// <summary>
        /// 企画対象外部件マスタ情報を取得して返却する
        /// </summary>
        /// <param name="Buken_No">物件部件管理No</param>
        /// <returns>企画対象外部件マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstKigakuTaishogaiB> GetMstKigakuTaishogaiBList(int? Buken_No);

        /// <summary>
        /// 企画対象外部件マスタ情報を更新する
        /// </summary>
        /// <param name="mstKigakuTaishogaiBList">全件の企画対象外部件マスタクラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstKigakuTaishogaiB(IEnumerable<UdtMstKigakuTaishogaiB> mstKigakuTaishogaiBList);
    }

    /// <summary>
    /// 説備一括(共通)クラス
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstSetsubiIkatsu
    {
        /// <summary>
        /// 設備一括B(部件)マスタ情報を取得して返却する
        /// </summary>
        /// <param name="Buken_No">物件部件管理No</param>
        /// <returns>設備一括B(部件)マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtSetsubiIkatsuB> GetMstSetsubiIkatsuBList(int? Buken_No);

        /// <summary>
        /// 設備一括(共通)マスタ情報を取得して返却する
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>設備一括(共通)マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstSetsubiIkatsu> GetMstSetsubiIkatsuList(int? sedai_No);

        /// <summary>
        /// 設備一括(共通)マスタ情報を更新する
        /// </summary>
        /// <param name="mstSetsubiIkatsuList">施行歩掛設備一括(共通)クラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstMainteSetsubiIkatsu(IEnumerable<UdtMstSetsubiIkatsu> mstSetsubiIkatsuList);
    }

    /// <summary>
    /// 説備一括B(部件)クラス
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstSetsubiIkatsuB
    {
        /// <summary>
        /// 設備一括B(部件)マスタ情報を取得して返却する
        /// </summary>
        /// <param name="Buken_No">物件部件管理No</param>
        /// <returns>設備一括B(部件)マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtSetsubiIkatsuB> GetMstSetsubiIkatsuBList(int? Buken_No);

        /// <summary>
        /// 設備一括B(部件)マスタ情報を更新する
        /// </summary>
        /// <param name="mstDataList">施行歩掛設備一括B(部件)クラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstMainteSetsubiIkatsuB(IEnumerable<UdtMstSetsubiIkatsuB> mstDataList);
    }

    /// <summary>
    /// 低価率Bクラス
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstTeiKakeritsuB
    {
        /// <summary>
        /// 物件Noをもとに低価率部検索クラス一覧情報を取得して返却する
        /// </summary>
        /// <param name="buken_No">画面から受け取った物件No</param>
        /// <returns>低価率部件マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstTeiKakeritsuB> GetTeiKakeritsuBList(int? buken_No);

        /// <summary>
        /// 低価率部件マスタ情報を更新する
        /// </summary>
        /// <param name="mstDataBList">全件の物件部件マスタ</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstTeiKakeritsuB(IEnumerable<UdtMstTeiKakeritsuB> mstDataBList);
    }

    /// <summary>
    /// 成形品目クラス
    /// </summary>
    [ServiceContract]
    public interface IK0C0_MstYakanKbn
    {
        /// <summary>
        /// 部件マスタ情報を取得して返却する
        /// </summary>
        /// <param name="bukenNo">部件No</param>
        /// <returns>UdtYakanKbnBクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtYakanKbnB> GetYakanKubunList(int? bukenNo);

        /// <summary>
        /// 成形品目マスタ情報を取得して返却する
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>成形品目マスタクラス</returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMstYakanKbn> GetMstYakanKbnList(int? sedai_No);

        /// <summary>
        /// 成形品目マスタ情報を更新する。
        /// </summary>
        /// <param name="mstYakanKbnList">成形品目マスタ情報クラス</param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void WriteMstYakanKbn(IEnumerable<UdtMstYakanKbn> mstYakanKbnList);
    #endregion
    }
}
