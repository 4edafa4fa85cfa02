using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_SERVER
{
    //ServiceContractの変更をおこなったら、再度参照設定を行う

    /// <summary>
    /// E010_見積もり - インターフェース
    /// </summary>
    [ServiceContract]
    public interface IE010_Mitsumori
    {
        /// <summary>
        /// メイン明細データ
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMeisaiData GetMeisaiDataInf(WsMeisaiSelect info);

        /// <summary>
        /// メイン明細データ(詳細タブ)
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMeisaiData GetMeisaiDataDetail(WsMeisaiSelect info);

        /// <summary>
        /// メイン明細データ(摘要タブ)
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMeisaiData GetMeisaiDataTekiyo(WsMeisaiSelect info);

        /// <summary>
        /// メイン明細データ(その他タブ)
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMeisaiData GetMeisaiDataOther(WsMeisaiSelect info);

        /// <summary>
        /// 内訳配置移動チェック
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsCanMoveUchiwakeRet CanMoveUchiwake(UdtKeyBukenUchiwakePrm info);

        /// <summary>
        /// 改組区分更新
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? ChangeKaisoKbn(WsChangeKaisoKbnPrm prm);

        /// <summary>
        /// 明細情報(内訳情報取得)
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        WsMeisaiInfAndDetailRet GetMeisaiInfAndDetail(WsMeisaiInfAndDetailPrm prm);

        /// <summary>
        /// 子階層チェック
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? CanHaveChildren(UdtKeyBukenUchiwakePrm info);

        /// <summary>
        /// 配置情報取得
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakeHaitaRet> GetHaitaInfo(WsKeyBukenUchiwakePrm info);

        /// <summary>
        /// 配置情報読込（階層関係なく、内訳と明細リストを取得）
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakeHaitaRet> ReadHaitaInfo(UdtKeyBukenUchiwakePrm info);

        /// <summary>
        /// 配置情報削除
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? DelHaitaInfo(UdtKeyBukenUchiwakePrm info);

        /// <summary>
        /// 配置情報登録
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? AddHaita(WsKeyBukenUchiwakePrm info);

        /// <summary>
        /// 配置情報削除(リスト渡し)
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? DelHaita(IEnumerable<UdtKeyBukenUchiwakePrm> info);

        /// <summary>
        /// 内訳情報取得
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsUchiwakeData GetUchiwakeData(WsUchiwakeSelect info);

        /// <summary>
        /// 内訳情報取得(Excel用)
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtIOUchiwakeInf GetUchiwakeInfData(WsUchiwakeSelect prm);

        /// <summary>
        /// メイン明細データ取得
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMeisaiData GetMeisaiData(WsMeisaiSelect info);

        /// <summary>
        /// メイン明細部材情報取得
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMeisaiData GetMeisaiKaiData(WsMeisaiSelect info);

        /// <summary>
        /// 内訳初期化動的情報取得
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsUchiwakeInitRet GetUchiwakeInitData(WsUchiwakeInitPrm info);

        /// <summary>
        /// 明細初期化動的情報取得
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMeisaiInitRet GetMeisaiInitData(WsMeisaiInitPrm info);

        /// <summary>
        /// 明細初期化動的情報取得( 単価差替用 )
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMeisaiInitRet GetMeisaiInitDataReplace(WsMeisaiInitReplacePrm info);

        /// <summary>
        /// 見積書出力（データ書き込み処理）
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtWriteMitsumoriRet> WriteMitsumoriData(WsWriteMitsumoriPrm info);

        /// <summary>
        /// 内訳明細のコピー
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsCopyUchiwakeMeisai CopyUchiwakeMeisaiData(WsCopyUchiwakeMeisai info);

        /// <summary>
        /// 見積ツリーを取得します
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMitsumoriTree GetMitsumoriTree(int? bukenNo);

        /// <summary>
        /// 見積ツリーを取得し、必要な情報を返す
        /// </summary>
        /// <param name="wsPrm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadBeshiOyaTreeRet> GetUchiwakeBeshiOyaTree(WsBeshiOyaTree wsPrm);

        /// <summary>
        /// 見積初期情報（初期化動的情報）
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMitsumoriInitializeInf GetMitsumoriInitializeData(WsMitsumoriInitializePrm info);

        /// <summary>
        /// 部件初期情報（初期化動的情報）
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsBukenInitializeInf GetBukenInitializeData(WsBukenInitializePrm info);

        /// <summary>
        /// 選択した仕様書番号が属する世代(i.e.2世代)内の見積書で、仕様書番号違い・同一部件番号で出来ているものがあるかチェック
        /// </summary>
        /// <param name="bukenNo"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool CheckSedaiNo(int? bukenNo);

        /// <summary>
        /// storedprocedureを呼び出す
        /// </summary>
        /// <param name="info"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakemeisaiKaiJugde> CheckUchiwakeMeisaiKai(IEnumerable<UdtUchiwakemeisaiKaiJugde> info);

        /// <summary>
        /// 20世代化処理
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtWriteMitsumoriRet> ConvertDataTo20(VmConvertTo20Inf info);

        /// <summary>
        /// 32世代化処理
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtWriteMitsumoriRet> ConvertDataTo32(VmConvertTo32Inf info);
        /// <summary>
        /// 明細削空白
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtWriteMitsumoriRet> CutSpace(VmCutSpaceInf info);

        /// <summary>
        /// 明細数量(-)
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? SuryoMinus(WsSuryoMinusPrm info);

        /// <summary>
        /// 明細 整列
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? SortIkatsu(WsSortIkatsu info);

        /// <summary>
        /// 表示項目パターンを取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsDispColPatternInf GetDispColPattern(WsDispColPatternPrm prm);

        /// <summary>
        /// 表示ヘッダー項目取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsDispColPatternInf GetDispColHeader(WsDispColPatternPrm prm);

        /// <summary>
        /// 部材数量 - 1
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? MeisaiAddUp(WsMeisaiAddUp prm);

        /// <summary>
        /// 下見積書情報登録
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? WriteShitaMitsumoriData(WsWriteShitaMitsumoriPrm prm);

        /// <summary>
        /// 下見積書情報科目別登録
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? WriteKamokubetsuShitaMitsumoriData(WsWriteKamokubetsuShitaMitsumoriPrm prm);

        /// <summary>
        /// 下見積出力、ダウンロード時の業者情報取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShitamitsumoriGyoshaInf> GetShitaMitsumoriGyosha(WsShitaMitumoriGyoshaPrm prm);

        /// <summary>
        /// 同部件NOで下見積書を検索検索フラグを1にする
        /// </summary>
        /// <param name="bukenNo"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void UpdateShitamiGyoshaKensakuFlg(int? bukenNo);

        /// <summary>
        /// 検索した業者情報を下見積に追加表示させる用
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtShitamitsumoriGyoshaInf> GetGyoshaList();

        /// <summary>
        /// サーバー上で再取得
        /// サーバー上で下見積出力の対象となっている業者情報を取得する。
        /// 追加表示や手動で追加した業者を含めて判定するため、チェック状態や追加方法では判定しない。
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOShitamiBukenInf> GetShitamiBukenList();

        /// <summary>
        /// 削除した業者情報から部件番号リストを作成し、検索フラグ更新（0）
        /// </summary>
        /// <param name="sbList"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void UpdateShitamiGyoshaKensakuFlgSakujo(IEnumerable<UdtIOShitamiBukenInf> sbList);

        /// <summary>
        /// 業者情報検索ダイアログ
        /// </summary>
        /// <param name="vgs"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtGyoshaSearchResult> GetGyoshaSearchResult(VmGyoshaSearch vgs);

        /// <summary>
        /// 科目別見積 配置ロック & 配置ロックリスト & 最大階層取得
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtHaitaUserListRet> KamokuHaitaLock(IEnumerable<UdtKamokubetsuMeisaiListRet> info);

        /// <summary>
        /// 科目別見積 配置ロック解除
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? KamokuHaitaUnLock();

        /// <summary>
        /// 科目別見積モード切り替え処理
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtHaitaUserListRet> ChgKamokubetsuMode(WsChangeKamokubetsuModePrm prm);

        /// <summary>
        /// 科目別見積 科目情報取得
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsKamokubetsuMeisaiTreeRet GetKamokubetsuMeisaiTree(int? bukenNo);

        /// <summary>
        /// 科目別見積 科目集計取得
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtKamokubetsuShukeiListRet> GetKamokubetsuShukeiList(int? bukenNo);

        /// <summary>
        /// 科目別見積 見積明細リスト取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtKamokubetsuMeisaiListRet> GetKamokubetsuMeisaiList(WsKamokubetsuMeisaiListPrm prm);

        /// <summary>
        /// 科目別見積 見積シミュ明細リスト取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtKamokubetsuSimMeisaiListRet> GetKamokubetsuSimMeisaiList(WsKamokubetsuMeisaiListPrm prm);
        /// <summary>
        /// 科目別見積 下見積明細リスト取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai> GetKamokubetsuShitaMeisaiList(WsKamokubetsuMeisaiListPrm prm);

        /// <summary>
        /// 科目別見積 科目明細書き込み処理
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? WriteKamokubetsuMeisai(WsWriteKamokubetsuMeisaiPrm prm);

        /// <summary>
        /// 科目別見積 科目明細_詳細情報取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> GetKamokubetsuMeisaiDetailList(IEnumerable<UdtKamokubetsuMeisaiListRet> prm);

        /// <summary>
        /// 科目別見積 科目明細_詳細書き込み処理
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? WriteKamokubetsuMeisaiDetail(IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> prm);

        /// <summary>
        /// 科目別見積 摘要リスト取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtIOMeisaiTekiyo> GetKamokubetsuMeisaiTekiyoList(WsKamokubetsuMeisaiListPrm prm);

        /// <summary>
        /// 科目別見積 選択見積明細詳細リスト取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> GetKamokubetsuSelectedMeisaiList(WsKamokubetsuSelectedMeisaiListPrm prm);
        /// <summary>
        /// 科目別見積 選択見積シミュ明細詳細リスト取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadKamokubetsuMeisaiSimDetailListRet> GetKamokubetsuSelectedSimMeisaiList(WsKamokubetsuSelectedMeisaiSimListPrm prm);
        /// <summary>
        /// 科目別見積 選択下見積明細詳細リスト取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> GetKamokubetsuShitaSelectedMeisaiList(WsKamokubetsuShitaSelectedMeisaiList prm);

        /// <summary>
        /// 科目別見積 科目明細_単価登録処理(科目別見積 科目明細)
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void RegistTanka(WsRegistTanka prm);

        /// <summary>
        /// 元定のコピー
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void CopyMotoTei(VmMotoTeiCopyClear prm);

        /// <summary>
        /// 元定のクリア
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void ClearMotoTei(VmMotoTeiCopyClear prm);

        /// <summary>
        /// 元定のクリア
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void ClearMotoTei_Dalrivo(VmMotoTeiCopyClear prm);

        /// <summary>
        /// 科目別見積 科目明細_世代番号取得処理(科目別見積 科目明細)
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtMstSedai GetSedaiNo(WsReadSedaiNoPrm prm);

        /// <summary>
        /// 科目別見積 科目明細_換算率情報リスト取得処理(科目別見積 科目明細)
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadMakerListRet> GetMakerList(IEnumerable<UdtKeyMakerKakeRtPrm> prm);

        /// <summary>
        /// コメント行削除
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtDeleteCountRet DeleteCommentP(int? bukenNo);

        /// <summary>
        /// カンマO削除
        /// </summary>
        /// <param name="bukenNo"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void DeleteComma(int? bukenNo);

        /// <summary>
        /// 小数点以下の0を削除する
        /// </summary>
        /// <param name="bukenNo"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void DeleteShosuZero(int? bukenNo);

        /// <summary>
        /// 数量0の見積明細を削除する
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtDeleteCountRet DeleteSuryoZero(WsDeleteSuryoZeroIkatsu prm);

        /// <summary>
        /// 部件設定データを取得
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsBukenSeteiData GetBukenSeteiData(int? bukenNo);

        /// <summary>
        /// 見積部件設定情報のupsert
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool UpsertBukenSeteiData(UdtIOBukenSetei prm);

        /// <summary>
        /// 単価一括変更処理
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool ChangeTankaIkatsu(WsChangeTankaIkatsuPrm prm);

        /// <summary>
        /// 数量一括変更処理
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool ChangeSuryoIkatsu(WsChangeSuryoIkatsuPrm prm);

        /// <summary>
        /// 単価自動更新処理
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsUpdateTankaJidoRet UpdateTankaJido(WsUpdateTankaJidoPrm prm);

        /// <summary>
        /// 取得単価更新
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsUpdateTankaJidoRet UpdateTankaJido_Dalrivo(WsUpdateTankaJidoPrm prm);

        /// <summary>
        /// 移動処理(内訳) - 明細ID初期化
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtWriteMitsumoriRet> KaisoIdoUp(WsKaisoIdoPrm prm);

        /// <summary>
        /// 移動処理(内訳) - 明細ID初期化
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtWriteMitsumoriRet> KaisoIdoDown(WsKaisoIdoPrm prm);

        /// <summary>
        /// 移動処理用 内訳改層取得
        /// </summary>
        /// <param name="prmList">部件No/内訳階層</param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtKaisoSuRet ReadMaxUchiwakeKaiso(IEnumerable<UdtKeyBukenUchiwakePrm> prmList);

        /// <summary>
        /// 移動処理用 明細改層取得
        /// </summary>
        /// <param name="prmList">部件No/内訳階層/明細階層</param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        UdtKaisoSuRet ReadMaxMeisaiKaiso(IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> prmList);

        /// <summary>
        /// 端数情報を取得します
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsHasuInfoRet GetHasuInfo(int? bukenNo);

        /// <summary>
        /// メイン明細データ(詳細タブ)
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMeisaiData GetGaibuMeisaiDataDetail(WsMeisaiSelect info);

        /// <summary>
        /// メイン明細データ(摘要タブ)
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsMeisaiData GetGaibuMeisaiDataTekiyo(WsMeisaiSelect info);

        /// <summary>
        /// 配置情報読込（明細情報を取得）
        /// </summary>
        /// <param name="info">部件No</param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtMeisaiInf> GetAllChildMeisaiInf(WsWriteMitsumoriPrm info);

        /// <summary>
        /// 最適業者情報更新
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? UpdateSaiyoGyosha(WsWriteMitsumoriPrm info);

        /// <summary>
        /// 最適業者時明細メンテ時のサーバ側間引き処理
        /// </summary>
        /// <param name="udt"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? DeleteAllSaiyoGyosha(IEnumerable<UdtIOMeisaiInf> udt);

        /// <summary>
        /// 最適業者単価の削除
        /// </summary>
        /// <param name="udt"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? DeleteSaiyoGyoshaTanka(IEnumerable<UdtIOMeisaiInf> udt);

        /// <summary>
        /// 部件（見積無名称）作成用配置データ登録
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool WriteMeisaiAllData(IEnumerable<UdtReadMeisaiAll> param);
        
        /// <summary>
        /// グループシミュレーションデータ取得
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        WsGroupSimulationData GetGroupSimulationData(UdtKeyBukenUchiwakePrm param);

        /// <summary>
        /// グループシミュレーションデータ登録
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool WriteGroupSimulationData(WsWriteGroupSimulationPrm param);

        /// <summary>
        /// 倍数明細リストを作る処理のコール
        /// </summary>
        /// <param name="bukenNo"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtBaisuMeisaiList> GetBaisuMeisaiList(int? bukenNo);

        /// <summary>
        /// 原材単価算出Aのストアドコール
        /// </summary>
        /// <param name="bukenNo"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtKagamiKingakuRet> GetGenbakanrihiAFS(int? bukenNo);

        /// <summary>
        /// 一括調整時の値引きValのアップデート実効関数
        /// </summary>
        /// <param name="param"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool?  UpdateNebikiIkatsuCalc(WsGenkaisoIkatsuNebikiKeisan param);

        /// <summary>
        /// 比較見積の明細リストを取得
        /// </summary>
        /// <param name="udt"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadMeisaiHikaku> GetHikakuMeisaiList(UdtBukenHikakuList udt);

        /// <summary>
        /// 表示単価換算率 更新
        /// </summary>
        /// <param name="prmList"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        bool? UpdateHyojiTanka(IEnumerable<UdtIOBukenSeteiDetail> prmList);

        /// <summary>
        /// 下層の明細の単価、単価換算率、端数調整一括変更の際の追加得意先の見直し
        /// </summary>
        /// <param name="parameter"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        void UnderLevelTankaRtHasuChoseiIkatsuChange(WsUpdateTankaRtHasuChosei parameter);

        /// <summary>
        /// Readmeisai関数（左ツリー）
        /// </summary>
        /// <param name="param"></param>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtReadMeisaiAll> readMeisaiAll(WsMeisaiSelect param);

        /// <summary>
        /// Excelの読込（面積・率見積）
        /// </summary>
        /// <param name="ws"></param>
        /// <returns></returns>
        [OperationContract]
        [WebInvoke(Method = "POST")]
        IEnumerable<UdtExcelReuptake> GetExcelReuptake(WsExcelrReuptake ws);


        /// <summary>
        /// 控え明細画面初期化
        /// </summary>
        /// <param name="ws"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtIOKohiDetail> KohiDetailInitialList(IEnumerable<UdtKohiDetailInitialPrm> ws);

        /// <summary>
        /// 数量の小数チェック
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtIOMeisaiDetail> CheckSuryoDecimal(VmMotoTeiCopyClear prm);

        /// <summary>
        /// 摘要からしぼり込み用の明細リスト
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtMeisaiDetail> GetShiborikomiMeisaiList(WsGetShiborikomiList info);

        /// <summary>
        /// 部件集計一時表を作る処理
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtUchiwakeHaitaRet> CreateBukenCdShukei(WsCreateBukenCodeShukei prm);

        /// <summary>
        /// 数量分少数のアップデート
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void ChangeSuryoShosuketaIkatsu(WsUpdateSuryoShosuKetaIkatsu prm);

        /// <summary>
        /// 下見積書情報 科目別 業者情報取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtShitamitsumoriGyoshaInf> GetKamokuShitaMitsumoriGyosha(WsKamokubetsuShitaSelectedGyoshaList prm);

        /// <summary>
        /// 見積ツリーを取得します_業者別見積
        /// </summary>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        WsMitsumoriTree GetGyoushabetsuTree(int? bukenNo);

        /// <summary>
        /// This uses the same parameter type and the same element type as GetUchiwakeBeshiOyaTree.
        /// A client can therefore handle the tree from GetGyoushabetsuTree with the same code as
        /// the ordinary estimate tree. A change to WsBeshiOyaTree or UdtReadBeshiOyaTreeRet alters
        /// the wire format of both operations together.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtReadBeshiOyaTreeRet> GetGyoushabetsuBeshiOyaTree(WsBeshiOyaTree wsPrm);

        /// <summary>
        /// 内訳集計を作るだけコール
        /// </summary>
        /// <param name="info"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        WsUchiwakeData GetGyoushabetsuUchiwakeData(WsUchiwakeSelect info);

        /// <summary>
        /// This takes the same parameter and returns the same type as GetGyoushabetsuUchiwakeData.
        /// It still needs its own method name, because a WCF contract cannot hold two operations
        /// with the same name unless OperationContract is given a distinct Name. Merging the two
        /// into one overload would fail when the service starts. Both share WsUchiwakeData on the
        /// wire, so a field added for one shows up in both results.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        WsUchiwakeData GetGyoushabetsuUchiwakeDataForExcel(WsUchiwakeSelect info);

        /// <summary>
        /// 明細集計リストを作るだけコール
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        WsMeisaiData GetGyoushabetsuMeisaiDataInf(WsMeisaiSelect info);

        /// <summary>
        /// Like the Excel variant of the Uchiwake data above, this one shares its parameter and
        /// result types with GetGyoushabetsuMeisaiDataInf and is kept apart only by its method
        /// name. Keep the two names distinct, because WCF rejects duplicate operation names. A
        /// change to WsMeisaiSelect or WsMeisaiData affects every Meisai operation in this contract
        /// that uses those types, not just the Gyoushabetsu ones.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        WsMeisaiData GetGyoushabetsuMeisaiDataInfForExcel(WsMeisaiSelect info);

        /// <summary>
        /// 明細集計リスト一を作るだけコール
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        WsMeisaiData GetGyoushabetsuMeisaiDataDetail(WsMeisaiSelect info);

        /// <summary>
        /// 明細集計リスト二を作るだけコール
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        WsMeisaiData GetGyoushabetsuMeisaiDataTekiyo(WsMeisaiSelect info);

        /// <summary>
        /// 明細集計リスト三を作るだけコール
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        WsMeisaiData GetGyoushabetsuMeisaiDataOther(WsMeisaiSelect info);

        /// <summary>
        /// 元数明細のリストを作るだけコール
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtIOMeisaiDetail> GetGyoushabetsuMeisaiDataDetailOriginalSuryo(WsMeisaiSelect info);

        /// <summary>
        /// The service exposes this operation under its exact method name. A WebInvoke with no
        /// UriTemplate uses that name as the request path, and the SOAP action is built from it
        /// too. Matching is case-sensitive, so renaming it, even just its first letter, changes the
        /// address clients call and breaks existing callers until their references are regenerated.
        /// The nullable parameter means a request may leave the number out, and the implementation
        /// then receives null. The result is a list, so one number can come back as several rows or
        /// none.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtBukenInf> readBukenInfGaibu(int? bukenNo);

        /// <summary>
        /// This returns nothing, but the operation is not marked one-way, so it is still
        /// request-reply. The caller blocks until the update finishes, and an exception thrown by
        /// the service reaches the caller as a fault or an HTTP error. Marking it IsOneWay would
        /// remove both guarantees, and callers could then run the next step before the numbers are
        /// updated. The whole set travels in one request body, so the operation sees the full set
        /// at once, not item by item.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        void UpdateAllBukenNo(WsOriginalBukenNoSet bukenSet);

        /// <summary>
        /// 加掛率修正・取得部件情報
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtKakeritsuHenshu> GetKakeritsuHenshu(WsKakeritsuHenshuPrm prm);

        /// <summary>
        /// 加掛率修正・部件の部署更新処理
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void UpdateKakeritsuHenshu(WsKakeritsuHenshuPrm prm);

        /// <summary>
        /// 当名称取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtMstTou> GetTouMstInfList(WsMstTou prm);

        /// <summary>
        /// 当名称の書き込み
        /// </summary>
        /// <param name="prm"></param>
        [OperationContract, WebInvoke(Method = "POST")]
        void WriteTouMstInfList(WsMstTou prm);

        /// <summary>
        /// 見積明細の業者情報付きのリストが欲しかったのにすでに条件が違うので、FJT備考リストだけ取得する関数を作った。
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        WsMeisaiData GetMeisaiDALRIVOBiko(WsMeisaiSelect info);

        /// <summary>
        /// The parameter is the same WsKamokubetsuMeisaiListPrm used by the other Kamokubetsu list
        /// reads, so a client can reuse one request object across them. The result uses the
        /// UdtOneClickLCASetting element type that GetMatchedLcaDataByLearningMaster also returns,
        /// so both lists can feed the same display.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtOneClickLCASetting> GetKamokubetsuMeisaiListLCA(WsKamokubetsuMeisaiListPrm udt);

        /// <summary>
        /// WsLca is both the request and the response here. It is also the request type for
        /// WriteLcaData, WriteLcaGakushuData and GetMatchedLcaDataByLearningMaster. A member added
        /// for any one of these travels through all of them, so a client can send back what it
        /// read. Removing or renaming a member changes the wire shape of every one of these
        /// operations at once.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        WsLca GetMstLca(WsLca ws);

        /// <summary>
        /// This returns a plain bool, not the bool? that many write operations in this contract
        /// use. A caller always gets true or false and never null. Client code written for the
        /// nullable results, where null has its own meaning, must not carry that branch over to
        /// this operation. Changing the return type here changes the serialized response, so
        /// clients need their references regenerated.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        bool WriteLcaData(WsLca ws);

        /// <summary>
        /// 学習マスタに定義したデータに基づいてLCAマスタのデータを返す。
        /// </summary>
        /// <param name="ws"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtOneClickLCASetting> GetMatchedLcaDataByLearningMaster(WsLca ws);

        /// <summary>
        /// 学習マスタ取得
        /// </summary>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtMstLcaGakushu> GetLcaGakushuData();

        /// <summary>
        /// This writes from the same WsLca type that GetMstLca returns, while GetLcaGakushuData
        /// reads the Gakushu data back as a list of UdtMstLcaGakushu. The write and read shapes
        /// differ, so a round trip goes through whatever mapping the implementation does between
        /// them. Like WriteLcaData, it returns a plain bool that is never null.
        /// GetMatchedLcaDataByLearningMaster builds its results from this data, so they depend on
        /// what was written here.
        /// </summary>
        [OperationContract, WebInvoke(Method = "POST")]
        bool WriteLcaGakushuData(WsLca ws);

        /// <summary>
        /// 科目別見積 配置ロック & 配置ロックリスト & 最大階層取得
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtHaitaUserListRet> LcaHaitaLock(IEnumerable<UdtKeyLcaHaitaPrm> info);

        /// <summary>
        /// 科目別見積 配置ロック解除
        /// </summary>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        bool? LcaHaitaUnLock();

        /// <summary>
        /// 科目別見積 科目明細_詳細情報(LCA)取得
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        [OperationContract, WebInvoke(Method = "POST")]
        IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> GetKamokubetsuMeisaiDetailListLCA(IEnumerable<UdtKamokubetsuMeisaiListRet> prm);
    }
}
