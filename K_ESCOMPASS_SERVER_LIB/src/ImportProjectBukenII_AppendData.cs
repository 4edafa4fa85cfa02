using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ImportProjectBukenII_AppendData
    {
        #region "変数"

        /// <summary>
        /// パラメータ名：(INTEGER)
        /// 整理番号
        /// </summary>
        public const string PRM_SEIRI_NO_BIGINT = "SeiriNo";

        /// <summary>
        /// パラメータ名：(UDTProjectInf)
        ///  プロジェクト情報型
        /// </summary>
        public const string PRM_IMPORT_TARGET_TYPE = "UdtProjectInf";

        /// <summary>
        /// パラメータ名：(UdtIOProjectBukenInf)
        /// プロジェクト情報型
        /// </summary>
        public const string PRM_IO_PROJECT_BUKEN_INF_TYPE = "UdtIOProjectBukenInf";

        /// <summary>
        /// パラメータ名：(UDTUchiwakeInf)
        /// 内訳情報型
        /// </summary>
        public const string PRM_UCHIWAKE_INF_TYPE = "UdtUchiwakeInf";

        /// <summary>
        /// パラメータ名：(UDTUchiwakeDetail)
        /// 内訳明細型
        /// </summary>
        public const string PRM_UCHIWAKE_DETAIL_TYPE = "UdtUchiwakeDetail";

        /// <summary>
        /// パラメータ名：(UDTUchiwakeTekiyo)
        /// 内訳摘要型
        /// </summary>
        public const string PRM_UCHIWAKE_TEKIYO_TYPE = "UdtUchiwakeTekiyo";

        /// <summary>
        /// パラメータ名：(UDTUchiwakeKeihiInf)
        /// 内訳経費情報型
        /// </summary>
        public const string PRM_UCHIWAKE_KEIHI_INF_TYPE = "UdtUchiwakeKeihiInf";

        /// <summary>
        /// パラメータ名：(UDTMeisaiInf)
        /// 明細情報型
        /// </summary>
        public const string PRM_MEISAI_INF_TYPE = "UdtMeisaiInf";

        /// <summary>
        /// パラメータ名：(UDTMeisaiDetail)
        /// 明細明細型
        /// </summary>
        public const string PRM_MEISAI_DETAIL_TYPE = "UdtMeisaiDetail";

        /// <summary>
        /// パラメータ名：(UDTMeisaiTekiyo)
        /// 明細摘要型
        /// </summary>
        public const string PRM_MEISAI_TEKIYO_TYPE = "UdtMeisaiTekiyo";

        /// <summary>
        /// パラメータ名：(UDTKohiDetail)
        /// 明細工費明細型
        /// </summary>
        public const string PRM_KOHI_DETAIL_TYPE = "UdtKohiDetail";

        /// <summary>
        /// パラメータ名：(UDTIshikiDetail)
        /// 明細意識明細型
        /// </summary>
        public const string PRM_ISHIKI_DETAIL_TYPE = "UdtIshikiDetail";

        /// <summary>
        /// パラメータ名：(UDTLinkMeisaiInf)
        /// リンク明細情報型
        /// </summary>
        public const string PRM_LINK_MEISAI_INF_TYPE = "UdtLinkMeisaiInf";

        /// <summary>
        /// パラメータ名：(UDTLinkMeisaiDetail)
        /// リンク明細明細型
        /// </summary>
        public const string PRM_LINK_MEISAI_DETAIL_TYPE = "UdtLinkMeisaiDetail";

        /// <summary>
        /// パラメータ名：(UDTLinkMeisaiTekiyo)
        /// リンク明細摘要型
        /// </summary>
        public const string PRM_LINK_MEISAI_TEKIYO_TYPE = "UdtLinkMeisaiTekiyo";

        /// <summary>
        /// パラメータ名：(UDTYotosekoBugakariB)
        /// MST用途設工部課係分類型
        /// </summary>
        
        public const string PRM_YOTOSEKO_BUGAKARI_B_TYPE = "UdtYotosekoBugakariB";

        /// <summary>
        /// パラメータ名：(UDTSetsubiIkatsuB)
        /// MST設備一括情報型
        /// </summary>
        public const string PRM_SETSUBI_IKATSU_B_TYPE = "UdtSetsubiIkatsuB";

        /// <summary>
        /// パラメータ名：(UDTSizeTankaB)
        /// MST資材単価情報型
        /// </summary>
        public const string PRM_SIZE_TANKA_B_TYPE = "UdtSizeTankaB";

        /// <summary>
        /// パラメータ名：(UDTRomuTankaB)
        /// MSTロム単価情報型
        /// </summary>
        public const string PRM_ROMU_TANKA_B_TYPE = "UdtRomuTankaB";

        /// <summary>
        /// パラメータ名：(UDTMakerKakeRtB)
        /// MSTメーカー掛率情報型
        /// </summary>
        public const string PRM_MAKER_KAKE_RT_B_TYPE = "UdtMakerKakeRtB";

        /// <summary>
        /// パラメータ名：(UDTIshikiB)
        /// MST意識情報型
        /// </summary>
        public const string PRM_ISHIKI_B_TYPE = "UdtIshikiB";

        /// <summary>
        /// パラメータ名：(UDTKeihiB)
        /// MST経費情報型
        /// </summary>
        public const string PRM_KEIHI_B_TYPE = "UdtKeihiB";

        /// <summary>
        /// パラメータ名：(UDTInjijunB)
        /// MST員時情報型
        /// </summary>
        public const string PRM_INJIJUN_B_TYPE = "UdtInjijunB";

        /// <summary>
        /// パラメータ名：(UDTDannetsuTosoB)
        /// MST断熱塗装情報型
        /// </summary>
        public const string PRM_DANNETSU_TOSO_B_TYPE = "UdtDannetsuTosoB";

        /// <summary>
        /// パラメータ名：(UDTIshikiShuyakuB)
        /// MST意識主役情報型
        /// </summary>
        public const string PRM_ISHIKI_SHUYAKU_B_TYPE = "UdtIshikiShuyakuB";

        /// <summary>
        /// パラメータ名：(UDTKaisoHasuB)
        /// MST階層端数情報型
        /// </summary>
        public const string PRM_KAISO_HASU_B_TYPE = "UdtKaisoHasuB";

        /// <summary>
        /// パラメータ名：(UDTIshikiSeigyoB)
        /// MST意識制御情報型
        /// </summary>
        public const string PRM_ISHIKI_SEIGYO_B_TYPE = "UdtIshikiSeigyoB";

        /// <summary>
        /// パラメータ名：(UDTKingakuTaishogaiB)
        /// MST金額対象外情報型
        /// </summary>
        public const string PRM_KINGAKU_TAISHOGAI_B_TYPE = "UdtKingakuTaishogaiB";

        /// <summary>
        /// パラメータ名：(UDTSizeIshikiKakeB)
        /// MST資材意識掛情報型
        /// </summary>
        public const string PRM_SIZE_ISHIKI_KAKE_B_TYPE = "UdtSizeIshikiKakeB";

        /// <summary>
        /// パラメータ名：(UDTYakanKbnB)
        /// MST夜間区分情報型
        /// </summary>
        public const string PRM_YAKAN_KBN_B_TYPE = "UdtYakanKbnB";

        /// <summary>
        /// パラメータ名：(UDTUchiwakeRomuInf)
        /// 内訳ロム情報型
        /// </summary>
        public const string PRM_UCHIWAKE_ROMU_INF_TYPE = "UdtUchiwakeRomuInf";

        /// <summary>
        /// パラメータ名：(UDTKagami)
        /// 鏡情報型
        /// </summary>
        public const string PRM_KAGAMI_TYPE = "UdtKagami";

        /// <summary>
        /// パラメータ名：(UDTYokosho)
        /// 横書情報型
        /// </summary>
        public const string PRM_YOKOSHO_TYPE = "UdtYokosho";

        /// <summary>
        /// パラメータ名：(UDTYokoDetail)
        /// 横明細情報型
        /// </summary>
        public const string PRM_YOKO_DETAIL_TYPE = "UdtYokoDetail";

        /// <summary>
        /// パラメータ名：(UDTBukenSetei)
        /// 物件設定情報型
        /// </summary>
        public const string PRM_BUKEN_SETEI_TYPE = "UdtBukenSetei";

        /// <summary>
        /// パラメータ名：(UDTBukenSeteiDetail)
        /// 物件設定情報詳細型
        /// </summary>
        public const string PRM_BUKEN_SETEI_DETAIL_TYPE = "UdtBukenSeteiDetail";

        /// <summary>
        /// パラメータ名：(UDTPrintSetei)
        /// テンプレート設定情報型
        /// </summary>
        public const string PRM_PRINT_SETEI_TYPE = "UdtPrintSetei";

        /// <summary>
        /// パラメータ名：(UDTPrintSeteiDetail)
        /// テンプレート設定情報明細型
        /// </summary>
        public const string PRM_PRINT_SETEI_DETAIL_TYPE = "UdtPrintSeteiDetail";

        /// <summary>
        /// パラメータ名：(UDTPrintKaisoSetei)
        /// 印刷用階層設定情報型
        /// </summary>
        public const string PRM_PRINT_KAISO_SETEI_TYPE = "UdtPrintKaisoSetei";

        /// <summary>
        /// パラメータ名：(UDTPrintBikoSetei)
        /// テンプレート備考設定情報型
        /// </summary>
        public const string PRM_PRINT_BIKO_SETEI_TYPE = "UdtPrintBikoSetei";

        /// <summary>
        /// パラメータ名：(UDTPrintIshikiSetei)
        /// テンプレート意識設定情報型
        /// </summary>
        public const string PRM_PRINT_ISHIKI_SETEI_TYPE = "UdtPrintIshikiSetei";

        /// <summary>
        /// パラメータ名：(UDTShitamitsumoriGyoshaToroku)
        /// 下見積業者情報型
        /// </summary>
        public const string PRM_SHITA_MITSUMORI_GYOSHA_TYPE = "UdtShitamitsumoriGyoshaToroku";

        /// <summary>
        /// パラメータ名：(UDTHyoshiList)
        /// 表紙情報型
        /// </summary>
        public const string PRM_HYOSHI_LIST_TYPE = "UdtHyoshiList";

        /// <summary>
        /// パラメータ名：(UDTHyoshiInf)
        /// TRN表紙情報型
        /// </summary>
        public const string PRM_HYOSHI_INF_TYPE = "UdtHyoshiInf";

        /// <summary>
        /// パラメータ名：(UDTHyoshiDetail)
        /// TRN表紙明細情報型
        /// </summary>
        public const string PRM_HYOSHI_DETAIL_TYPE = "UdtHyoshiDetail";

        /// <summary>
        /// パラメータ名：(UDTHyoshiTekiyo)
        /// TRN表紙摘要情報型
        /// </summary>
        public const string PRM_HYOSHI_TEKIYO_TYPE = "UdtHyoshiTekiyo";

        /// <summary>
        /// パラメータ名：(UDTMstBangoType)
        /// MST帳票パターン情報型
        /// </summary>
        public const string PRM_BANGO_TYPE_TYPE = "UdtMstBangoType";

        /// <summary>
        /// パラメータ名：(UDTMstUchiwakeKigo)
        /// MST識別記号情報型
        /// </summary>
        public const string PRM_UCHIWAKE_KIGO_TYPE = "UdtMstUchiwakeKigo";

        /// <summary>
        /// パラメータ名：(UDTTani)
        /// 単位型
        /// </summary>
        public const string PRM_TANI_TYPE = "UdtTani";

        /// <summary>
        /// パラメータ名：(UDTHasuKbn)
        /// 端数区分型
        /// </summary>
        public const string PRM_HASU_KBN_TYPE = "UdtHasuKbn";

        /// <summary>
        /// パラメータ名：(UDTHasuKbnDetail)
        /// 端数区分明細型
        /// </summary>
        public const string PRM_HASU_KBN_DETAIL_TYPE = "UdtHasuKbnDetail";

        /// <summary>
        /// パラメータ名：(UDTSokatsuUchiwake)
        /// 総括内訳型
        /// </summary>
        public const string PRM_SOKATSU_UCHIWAKE_TYPE = "UdtSokatsuUchiwake";
        
        /// <summary>
        /// パラメータ名：(UDTSokatsuHeiretsu)
        /// 総括並列型
        /// </summary>
        public const string PRM_SOKATSU_HEIRETSU_TYPE = "UdtSokatsuHeiretsu";

        /// <summary>
        /// パラメータ名：(UDTSokatsuTou)
        /// 総括棟型
        /// </summary>
        public const string PRM_SOKATSU_TOU_TYPE = "UdtSokatsuTou";

        /// <summary>
        /// パラメータ名：(UDTSokatsuTouUchiwake)
        /// 総括棟内訳型
        /// </summary>
        public const string PRM_SOKATSU_TOU_UCHIWAKE_TYPE = "UdtSokatsuTouUchiwake";

        /// <summary>
        /// パラメータ名：(UDTSokatsuHeiUchiKg)
        /// 総括並列内訳金額型
        /// </summary>
        public const string PRM_SOKATSU_HEI_UCHI_KG_TYPE = "UdtSokatsuHeiUchiKg";

        /// <summary>
        /// パラメータ名：(UDTSokatsuTouUchiKg)
        /// 総括棟内訳金額型
        /// </summary>
        public const string PRM_SOKATSU_TOU_UCHI_KG_TYPE = "UdtSokatsuTouUchiKg";

        /// <summary>
        /// パラメータ名：(UDTDatJoken)
        /// データ条件型
        /// </summary>
        public const string PRM_DAT_JOKEN_TYPE = "UdtDatJoken";

        /// <summary>
        /// パラメータ名：(UDTDatJokenDetail)
        /// データ条件明細型
        /// </summary>
        public const string PRM_DAT_JOKEN_DETAIL_TYPE = "UdtDatJokenDetail";

        /// <summary>
        /// パラメータ名：(UDTMstTeiKakeritsuB)
        /// MST定掛率型
        /// </summary>
        public const string PRM_TEIKAKE_B_TYPE = "UdtMstTeiKakeritsuB";

        /// <summary>
        /// パラメータ名：(UDTMeisaiFuzokuDetail)
        /// 明細付属明細型
        /// </summary>
        public const string PRM_MEISAI_FUZOKU_DETAIL_TYPE = "UdtMeisaiFuzokuDetail";

        /// <summary>
        /// パラメータ名：(UDTSetsubiSimulationInf)
        /// TRN設備シュミレーション情報型
        /// </summary>
        public const string PRM_SETSUBI_SIMULATION_TYPE = "UdtSetsubiSimulationInf";

        /// <summary>
        /// パラメータ名：(UDTShokeihiShosai)
        /// 諸経費詳細情報型
        /// </summary>
        public const string PRM_SETSUBI_SHOKEIHI_TYPE = "UdtShokeihiShosai";

        /// <summary>
        /// パラメータ名：(UDTIOSimulationGenkashukeiT)
        /// TRN設備シュミレーション原価集計情報型
        /// </summary>
        public const string PRM_SETSUBI_GENKASHUKEI_TYPE = "UdtIOSimulationGenkashukeiT";

        /// <summary>
        /// パラメータ名：(UDTUchiwakeGroupSimulation)
        /// 設備内訳重複シミュレーション情報型
        /// </summary>
        public const string PRM_UCHIWAKE_GROUP_SIMULATION_TYPE = "UdtUchiwakeGroupSimulation";

        /// <summary>
        /// パラメータ名：(UDTBukenGroupSimulation)
        /// 物件重複シミュレーション情報型
        /// </summary>
        public const string PRM_BUKEN_GROUP_SIMULATION_TYPE = "UdtBukenGroupSimulation";

        /// <summary>
        /// パラメータ名：(UDTVersionNo)
        /// バージョン情報型
        /// </summary>
        public const string PRM_VERSION_NO_TYPE = "UdtVersionNo";

        /// <summary>
        /// パラメータ名：(UDTKyouryokuGyousha)
        /// 協力業者情報型
        /// </summary>
        public const string PRM_KYOURYOKU_GYOUSYA_TYPE = "UdtKyouryokuGyousha";

        /// <summary>
        /// パラメータ名：(UDTUchiwakeDALRIVOBiko)
        /// TRN内訳追加情報備考型
        /// </summary>
        public const string PRM_UCHIWAKE_DALRIVO_BIKO_TYPE = "UdtUchiwakeDALRIVOBiko";

        /// <summary>
        /// パラメータ名：(UDTMeisaiDALRIVOBiko)
        /// TRN明細追加情報備考型
        /// </summary>
        public const string PRM_MEISAI_DALRIVO_BIKO_TYPE = "UdtMeisaiDALRIVOBiko";

        /// <summary>
        /// パラメータ名：(UDTBukenDALRIVOInf)
        /// TRN物件追加情報型
        /// </summary>
        public const string PRM_BUKEN_DALRIVO_INF_TYPE = "UdtBukenDALRIVOInf";

        /// <summary>
        /// パラメータ名：(UdtMstTou)
        /// MST棟型
        /// </summary>
        public const string PRM_MST_TOU_TYPE = "UdtMstTou";

        /// <summary>
        /// パラメータ名：(UDTProjectDALRIVOInf)
        /// TRNプロジェクト追加情報型
        /// </summary>
        public const string PRM_PROJECT_DALRIVO_INF_TYPE = "UdtProjectDALRIVOInf";

        /// <summary>
        /// パラメータ名：(UDTOneClickLCASetting)
        /// ワンクリックLCA設定情報型
        /// </summary>
        public const string PRM_MEISAI_LCA = "UdtOneClickLCASetting";

        #endregion

        #region "型情報"

        /// <summary>
        /// 型情報：プロジェクト情報
        /// </summary>
        public static readonly Type TYPE_IMPORT_TARGET = typeof(UdtProjectInf);

        /// <summary>
        /// 型情報：物件情報
        /// </summary>
        public static readonly Type TYPE_IO_PROJECT_BUKEN_INF = typeof(UdtIOProjectBukenInf);

        /// <summary>
        /// 型情報：内訳情報
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_INF = typeof(UdtUchiwakeInf);

        /// <summary>
        /// 型情報：内訳明細
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_DETAIL = typeof(UdtUchiwakeDetail);

        /// <summary>
        /// 型情報：内訳摘要
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_TEKIYO = typeof(UdtUchiwakeTekiyo);

        /// <summary>
        /// 型情報：内訳経費情報
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_KEIHI_INF = typeof(UdtUchiwakeKeihiInf);

        /// <summary>
        /// 型情報：明細情報
        /// </summary>
        public static readonly Type TYPE_MEISAI_INF = typeof(UdtMeisaiInf);

        /// <summary>
        /// 型情報：明細明細
        /// </summary>
        public static readonly Type TYPE_MEISAI_DETAIL = typeof(UdtMeisaiDetail);

        /// <summary>
        /// 型情報：明細摘要
        /// </summary>
        public static readonly Type TYPE_MEISAI_TEKIYO = typeof(UdtMeisaiTekiyo);

        /// <summary>
        /// 型情報：明細工費明細
        /// </summary>
        public static readonly Type TYPE_KOHI_DETAIL = typeof(UdtKohiDetail);

        /// <summary>
        /// 型情報：明細意識明細
        /// </summary>
        public static readonly Type TYPE_ISHIKI_DETAIL = typeof(UdtIshikiDetail);

        /// <summary>
        /// 型情報：リンク明細情報
        /// </summary>
        public static readonly Type TYPE_LINK_MEISAI_INF = typeof(UdtLinkMeisaiInf);

        /// <summary>
        /// 型情報：リンク明細明細
        /// </summary>
        public static readonly Type TYPE_LINK_MEISAI_DETAIL = typeof(UdtLinkMeisaiDetail);

        /// <summary>
        /// 型情報：リンク明細摘要
        /// </summary>
        public static readonly Type TYPE_LINK_MEISAI_TEKIYO = typeof(UdtLinkMeisaiTekiyo);

        /// <summary>
        /// 型情報：MST用途設工部課係分類
        /// </summary>
        public static readonly Type TYPE_YOTOSEKO_BUGAKARI_B = typeof(UdtYotosekoBugakariB);

        /// <summary>
        /// 型情報：MST設備一括情報
        /// </summary>
        public static readonly Type TYPE_SETSUBI_IKATSU_B = typeof(UdtSetsubiIkatsuB);

        /// <summary>
        /// 型情報：MST資材単価情報
        /// </summary>
        public static readonly Type TYPE_SIZE_TANKA_B = typeof(UdtSizeTankaB);

        /// <summary>
        /// 型情報：MSTロム単価情報
        /// </summary>
        public static readonly Type TYPE_ROMU_TANKA_B = typeof(UdtRomuTankaB);

        /// <summary>
        /// 型情報：MSTメーカー掛率情報
        /// </summary>
        public static readonly Type TYPE_MAKER_KAKE_RT_B = typeof(UdtMakerKakeRtB);

        /// <summary>
        /// 型情報：MST意識情報
        /// </summary>
        public static readonly Type TYPE_ISHIKI_B = typeof(UdtIshikiB);

        /// <summary>
        /// 型情報：MST経費情報
        /// </summary>
        public static readonly Type TYPE_KEIHI_B = typeof(UdtKeihiB);

        /// <summary>
        /// 型情報：MST員時情報
        /// </summary>
        public static readonly Type TYPE_INJIJUN_B = typeof(UdtInjijunB);

        /// <summary>
        /// 型情報：MST断熱塗装情報
        /// </summary>
        public static readonly Type TYPE_DANNETSU_TOSO_B = typeof(UdtDannetsuTosoB);

        /// <summary>
        /// 型情報：MST意識主役情報
        /// </summary>
        public static readonly Type TYPE_ISHIKI_SHUYAKU_B = typeof(UdtIshikiShuyakuB);

        /// <summary>
        /// 型情報：MST階層端数情報
        /// </summary>
        public static readonly Type TYPE_KAISO_HASU_B = typeof(UdtKaisoHasuB);

        /// <summary>
        /// 型情報：MST意識制御情報
        /// </summary>
        public static readonly Type TYPE_ISHIKI_SEIGYO_B = typeof(UdtIshikiSeigyoB);

        /// <summary>
        /// 型情報：MST金額対象外情報
        /// </summary>
        public static readonly Type TYPE_KINGAKU_TAISHOGAI_B = typeof(UdtKingakuTaishogaiB);

        /// <summary>
        /// 型情報：MST資材意識掛情報
        /// </summary>
        public static readonly Type TYPE_SIZE_ISHIKI_KAKE_B = typeof(UdtSizeIshikiKakeB);

        /// <summary>
        /// 型情報：MST夜間区分情報
        /// </summary>
        public static readonly Type TYPE_YAKAN_KBN_B = typeof(UdtYakanKbnB);

        /// <summary>
        /// 型情報：内訳ロム情報
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_ROMU_INF = typeof(UdtUchiwakeRomuInf);

        /// <summary>
        /// 型情報：鏡情報
        /// </summary>
        public static readonly Type TYPE_KAGAMI = typeof(UdtKagami);

        /// <summary>
        /// 型情報：横書情報
        /// </summary>
        public static readonly Type TYPE_YOKOSHO = typeof(UdtYokosho);

        /// <summary>
        /// 型情報：横明細情報
        /// </summary>
        public static readonly Type TYPE_YOKO_DETAIL = typeof(UdtYokoDetail);

        /// <summary>
        /// 型情報：物件設定
        /// </summary>
        public static readonly Type TYPE_BUKEN_SETEI = typeof(UdtBukenSetei);

        /// <summary>
        /// 型情報：物件設定明細
        /// </summary>
        public static readonly Type TYPE_BUKEN_SETEI_DETAIL = typeof(UdtBukenSeteiDetail);

        /// <summary>
        /// 型情報：印刷設定
        /// </summary>
        public static readonly Type TYPE_PRINT_SETEI = typeof(UdtPrintSetei);

        /// <summary>
        /// 型情報：印刷設定明細
        /// </summary>
        public static readonly Type TYPE_PRINT_SETEI_DETAIL = typeof(UdtPrintSeteiDetail);

        /// <summary>
        /// 型情報：印刷階層設定
        /// </summary>
        public static readonly Type TYPE_PRINT_KAISO_SETEI = typeof(UdtPrintKaisoSetei);

        /// <summary>
        /// 型情報：印刷備考設定
        /// </summary>
        public static readonly Type TYPE_PRINT_BIKO_SETEI = typeof(UdtPrintBikoSetei);

        /// <summary>
        /// 型情報：印刷意識設定
        /// </summary>
        public static readonly Type TYPE_PRINT_ISHIKI_SETEI = typeof(UdtPrintIshikiSetei);

        /// <summary>
        /// 型情報：下見積業者情報
        /// </summary>
        public static readonly Type TYPE_SHITA_MITSUMORI_GYOSHA = typeof(UdtShitamitsumoriGyoshaToroku);

        /// <summary>
        /// 型情報：表紙
        /// </summary>
        public static readonly Type TYPE_HYOSHI_LIST = typeof(UdtHyoshiList);

        /// <summary>
        /// 型情報：表紙 取得
        /// </summary>
        public static readonly Type TYPE_HYOSHI_INF = typeof(UdtHyoshiInf);

        /// <summary>
        /// 型情報：表紙明細 取得
        /// </summary>
        public static readonly Type TYPE_HYOSHI_DETAIL = typeof(UdtHyoshiDetail);

        /// <summary>
        /// 型情報：表紙摘要 取得
        /// </summary>
        public static readonly Type TYPE_HYOSHI_TEKIYO = typeof(UdtHyoshiTekiyo);

        /// <summary>
        /// 型情報：帳票パターン情報
        /// </summary>
        public static readonly Type TYPE_BANGO_TYPE = typeof(UdtMstBangoType);

        /// <summary>
        /// 型情報：識別記号情報
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_KIGO = typeof(UdtMstUchiwakeKigo);

        /// <summary>
        /// 型情報：単位型
        /// </summary>
        public static readonly Type TYPE_Tani = typeof(UdtTani);

        /// <summary>
        /// 型情報：端数区分型
        /// </summary>
        public static readonly Type TYPE_HASU_KBN = typeof(UdtHasuKbn);

        /// <summary>
        /// 型情報：端数区分明細型
        /// </summary>
        public static readonly Type TYPE_HASU_KBN_DETAIL = typeof(UdtHasuKbnDetail);

        /// <summary>
        /// 型情報: 総括内訳型
        /// </summary>
        public static readonly Type TYPE_SOKATSU_UCHIWAKE = typeof(UdtSokatsuUchiwake);

        /// <summary>
        /// 型情報：総括並列型
        /// </summary>
        public static readonly Type TYPE_SOKATSU_HEIRETSU = typeof(UdtSokatsuHeiretsu);

        /// <summary>
        /// 型情報：総括棟型
        /// </summary>
        public static readonly Type TYPE_SOKATSU_TOU = typeof(UdtSokatsuTou);

        /// <summary>
        /// 型情報：総括棟内訳型
        /// </summary>
        public static readonly Type TYPE_SOKATSU_TOU_UCHIWAKE = typeof(UdtSokatsuUchiwake);

        /// <summary>
        /// 型情報：総括並列内訳金額型
        /// </summary>
        public static readonly Type TYPE_SOKATSU_HEI_UCHI_KG = typeof(UdtSokatsuHeiUchiKg);

        /// <summary>
        /// 型情報：総括棟内訳金額型
        /// </summary>
        public static readonly Type TYPE_SOKATSU_TOU_UCHI_KG = typeof(UdtSokatsuTouUchiKg);

        /// <summary>
        /// 型情報：データ条件型
        /// </summary>
        public static readonly Type TYPE_DAT_JOKEN = typeof(UdtDatJoken);

        /// <summary>
        /// 型情報：データ条件明細型
        /// </summary>
        public static readonly Type TYPE_DAT_JOKEN_DETAIL = typeof(UdtDatJokenDetail);

        /// <summary>
        /// 型情報：MST定掛率型
        /// </summary>
        public static readonly Type TYPE_TEIKAKE_B = typeof(UdtMstTeiKakeritsuB);

        /// <summary>
        /// 型情報：明細付属明細型
        /// </summary>
        public static readonly Type TYPE_MEISAI_FUZOKU_DETAIL = typeof(UdtMeisaiFuzokuDetail);

        /// <summary>
        /// 型情報：TRN設備シュミレーション情報型
        /// </summary>
        public static readonly Type TYPE_SETSUBI_SIMULATION = typeof(UdtSetsubiSimulationInf);

        /// <summary>
        /// 型情報：諸経費詳細情報型
        /// </summary>
        public static readonly Type TYPE_SETSUBI_SHOKEIHI = typeof(UdtShokeihiShosai);

        /// <summary>
        /// 型情報：TRN設備シュミレーション原価集計情報型
        /// </summary>
        public static readonly Type TYPE_SETSUBI_GENKASHUKEI = typeof(UdtIOSimulationGenkashukeiT);

        /// <summary>
        /// 型情報：設備内訳重複シミュレーション情報型
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_GROUP_SIMULATION = typeof(UdtGroupSimulation);

        /// <summary>
        /// 型情報：物件重複シミュレーション情報型
        /// </summary>
        public static readonly Type TYPE_BUKEN_GROUP_SIMULATION = typeof(UdtGroupSimulation);

        /// <summary>
        /// 型情報：KeyNoプロシージャ型
        /// </summary>
        public static readonly Type TYPE_KEY_NO_PRM = typeof(UdtKeyNoPrm);

        /// <summary>
        /// 型情報：協力業者情報型
        /// </summary>
        public static readonly Type TYPE_KYOURYOKU_GYOUSYA = typeof(UdtKyouryokuGyousha);

        /// <summary>
        /// 型情報：TRN内訳追加情報備考型
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_DALRIVO_BIKO = typeof(UdtUchiwakeDALRIVOBiko);

        /// <summary>
        /// 型情報：TRN明細追加情報備考型
        /// </summary>
        public static readonly Type TYPE_MEISAI_DALRIVO_BIKO = typeof(UdtMeisaiDALRIVOBiko);

        /// <summary>
        /// 型情報：TRN物件追加情報型
        /// </summary>
        public static readonly Type TYPE_BUKEN_DALRIVO_INF = typeof(UdtBukenDALRIVOInf);

        /// <summary>
        /// 型情報: UdtMstTou 取得
        /// </summary>
        public static readonly Type TYPE_MST_TOU = typeof(UdtMstTou);

        /// <summary>
        /// 型情報: UdtProjectDALRIVOInf 取得
        /// </summary>
        public static readonly Type TYPE_PROJECT_DALRIVO_INF = typeof(UdtProjectDALRIVOInf);

        /// <summary>
        /// 型情報: UdtOneClickLCASetting 取得
        /// </summary>
        public static readonly Type TYPE_MEISAI_LCA = typeof(UdtOneClickLCASetting);

        #endregion

    }
}
