using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 見積書込パラメータ定義
    /// </summary>
    public static class WriteMitsumori
    {
        // 物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        //見積内訳情報
        public const string PRM_UCHIWAKE_INF_TYPE = "UdtIOUchiwakeInf";
        //見積内訳詳細
        public const string PRM_UCHIWAKE_DETAIL_TYPE = "UdtIOUchiwakeDetail";
        //見積内訳摘要
        public const string PRM_UCHIWAKE_TEKIYO_TYPE = "UdtIOUchiwakeTekiyo";
        //見積内訳経費情報
        public const string PRM_UCHIWAKE_KEIHI_INF_TYPE = "UdtIOUchiwakeKeihiInf";
        //見積内訳労務情報
        public const string PRM_UCHIWAKE_ROMU_INF_TYPE = "UdtIOUchiwakeRomuInf";
        //見積明細情報
        public const string PRM_MEISAI_INF_TYPE = "UdtIOMeisaiInf";
        //見積明細詳細
        public const string PRM_MEISAI_DETAIL_TYPE = "UdtIOMeisaiDetail";
        //見積明細摘要
        public const string PRM_MEISAI_TEKIYO_TYPE = "UdtIOMeisaiTekiyo";
        //見積明細付属詳細
        public const string PRM_MEISAI_FUZOKU_DETAIL_TYPE = "UdtMeisaiFuzokuDetail";
        // 見積経費詳細
        public const string PRM_KOHI_DETAIL_TYPE = "UdtIOKohiDetail";
        // 見積意識詳細
        public const string PRM_ISHIKI_DETAIL_TYPE = "UdtIOIshikiDetail";
        // 見積内訳表示番号
        public const string PRM_UCHIWAKE_DISP_NO_TYPE = "UdtUchiwakeDispNo";
        // 見積明細表示番号
        public const string PRM_MEISAI_DISP_NO_TYPE = "UdtMeisaiDispNo";
        //物件情報
        public const string PRM_BUKEN_INF =  "UdtBukenInf";
        // オプションコード
        public const string PRM_OPTION_CD = "OPTION_CD";
        // 見積内訳仕入比較備考
        public const string PRM_IO_UCHIWAKE_DALRIVO_BIKO_TYPE = "UdtIOUchiwakeDALRIVOBiko";
        // 見積明細仕入比較備考
        public const string PRM_IO_MEISAI_DALRIVO_BIKO_TYPE = "UdtIOMeisaiDALRIVOBiko";

        /// <summary>
        /// 見積内訳情報
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_INF = typeof(UdtIOUchiwakeInf);

        /// <summary>
        /// 見積内訳詳細
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_DETAIL = typeof(UdtIOUchiwakeDetail);

        /// <summary>
        /// 見積内訳摘要
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_TEKIYO = typeof(UdtIOUchiwakeTekiyo);

        /// <summary>
        /// 見積内訳経費情報
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_KEIHI_INF = typeof(UdtIOUchiwakeKeihiInf);

        /// <summary>
        /// 見積内訳労務情報
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_ROMU_INF = typeof(UdtIOUchiwakeRomuInf);

        /// <summary>
        /// 見積明細情報
        /// </summary>
        public static readonly Type TYPE_MEISAI_INF = typeof(UdtIOMeisaiInf);

        /// <summary>
        /// 見積明細詳細
        /// </summary>
        public static readonly Type TYPE_MEISAI_DETAIL = typeof(UdtIOMeisaiDetail);

        /// <summary>
        /// 見積明細摘要
        /// </summary>
        public static readonly Type TYPE_MEISAI_TEKIYO = typeof(UdtIOMeisaiTekiyo);

        /// <summary>
        /// 見積明細付属情報
        /// </summary>
        public static readonly Type TYPE_MEISAI_FUZOKU_DETAIL = typeof(UdtMeisaiFuzokuDetail);

        /// <summary>
        /// 見積経費詳細
        /// </summary>
        public static readonly Type TYPE_KOHI_DETAIL = typeof(UdtIOKohiDetail);

        /// <summary>
        /// 見積意識詳細
        /// </summary>
        public static readonly Type TYPE_ISHIKI_DETAIL = typeof(UdtIOIshikiDetail);

        /// <summary>
        /// 見積内訳表示番号
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_DISP_NO = typeof(UdtUchiwakeDispNo);

        /// <summary>
        /// 見積明細表示番号
        /// </summary>
        public static readonly Type TYPE_MEISAI_DISP_NO = typeof(UdtMeisaiDispNo);

        /// <summary>
        /// 出力パラメータの型名
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtWriteMitsumoriRet);

        /// <summary>
        /// 見積内訳仕入比較備考
        /// </summary>
        public static readonly Type TYPE_IO_UCHIWAKE_DALRIVO_BIKO = typeof(UdtIOUchiwakeDALRIVOBiko);

        /// <summary>
        /// 見積明細仕入比較備考
        /// </summary>
        public static readonly Type TYPE_IO_MEISAI_DALRIVO_BIKO = typeof(UdtIOMeisaiDALRIVOBiko);
    }

    /// <summary>
    /// 内訳明細複写パラメータ定義
    /// </summary>
    public static class CopyUchiwakeMeisai
    {
        // 物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        // 複写対象情報
        public const string PRM_COPY_KEY_TYPE = "UdtCopyUchiwakeMeisaiPrm";
        // 見積内訳表示番号
        public const string PRM_UCHIWAKE_DISP_NO_TYPE = "UdtUchiwakeDispNo";
        // 見積明細表示番号
        public const string PRM_MEISAI_DISP_NO_TYPE = "UdtMeisaiDispNo";
        // 複写回数
        public const string PRM_KURIKAESHI_SU_INT = "KURIKAESHI_SU";
        // 数量負の値フラグ
        public const string PRM_SU_MINUS_FLG_BIT = "SU_MAINASU_FLG";
        // パネル数
        public const string PRM_PANEL_COUNT_INT = "PANEL_COUNT";
        // 内訳複数フラグ
        public const string PRM_UCHIWAKE_FUKUSU_FLG_BIT = "UCHIWAKE_FUKUSU_FLG";

        /// <summary>
        /// 複写対象情報
        /// </summary>
        public static readonly Type TYPE_COPY_KEY = typeof(UdtCopyUchiwakeMeisaiPrm);

        /// <summary>
        /// 見積内訳表示番号
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_DISP_NO = typeof(UdtUchiwakeDispNo);

        /// <summary>
        /// 見積明細表示番号
        /// </summary>
        public static readonly Type TYPE_MEISAI_DISP_NO = typeof(UdtMeisaiDispNo);

        /// <summary>
        /// 出力パラメータの型名
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtCopyUchiwakeMeisaiPrm);
    }

    /// <summary>
    /// 内訳階層削除(見積内訳情報・見積内訳仕入比較備考=>内訳連動元情報・詳細・摘要・フリー項目・内訳経費情報・内訳労務情報・見積内訳表示順)パラメータ定義
    /// </summary>
    public static class DeleteUchiwakeGenKaiso
    {
        // 物件内訳キー
        public const string PRM_KEY_BUKEN_UCHIWAKE_TYPE = "UdtKeyBukenUchiwakePrm";
        // 削除対象区分
        public const string PRM_DELKEY_KBN_INT = "DELKEY_KBN";

        /// <summary>
        /// 物件内訳キー
        /// </summary>
        public static readonly Type TYPE_KEY_BUKEN_UCHIWAKE = typeof(UdtKeyBukenUchiwakePrm);
    }

    ///　<summary>
    /// 見積内訳階層判定呼出パラメータ定義
    /// </summary>
    public static class CheckUchiwakeMeisaiKaiHantei
    {
        // 見積内訳/見積明細階層判定情報
        public const string PRM_UCHIWAKE_MEISAI_KAI_JUDGE_TYPE = "UdtUchiwakemeisaiKaiJugde";

        /// <summary>
        /// 見積内訳/見積明細階層判定情報　管理番号
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_MEISAI_KAI_JUDGE = typeof(UdtUchiwakemeisaiKaiJugde);


        /// <summary>
        /// 見積内訳/見積明細階層判定情報　管理番号
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtUchiwakemeisaiKaiJugde);

    }

    /// <summary>
    /// 見積内訳労務存在チェックパラメータ定義
    /// </summary>
    public static class CheckUchiwakeMeisaiRomuHantei
    {
        // 見積内訳/見積明細階層判定情報
        public const string PRM_UCHIWAKE_MEISAI_KAI_JUDGE_TYPE = "UdtUchiwakemeisaiKaiJugde";

        /// <summary>
        ///　見積内訳/見積明細階層判定情報
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_MEISAI_KAI_JUDGE = typeof(UdtUchiwakemeisaiKaiJugde);


        /// <summary>
        /// 見積内訳　階層
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtUchiwakemeisaiKaiJugde);
    }

    /// <summary>
    /// 内訳層数取得パラメータ定義
    /// </summary>
    public static class ReadMaxUchiwakeKaiso
    {
        // 物件内訳キー
        public const string PRM_KEY_BUKEN_UCHIWAKE_TYPE = "UdtKeyBukenUchiwakePrm";

        /// <summary>
        /// 物件内訳キー
        /// </summary>
        public static readonly Type TYPE_KEY_BUKEN_UCHIWAKE = typeof(UdtKeyBukenUchiwakePrm);

        /// <summary>
        /// 出力パラメータの型名
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtKaisoSuRet);
    }

    /// <summary>
    /// 明細層数取得パラメータ定義
    /// </summary>
    public static class ReadMaxMeisaiKaiso
    {
        // 物件内訳キー
        public const string PRM_KEY_BUKEN_UCHIWAKE_MEISAI_TYPE = "UdtKeyBukenUchiwakeMeisaiPrm";

        /// <summary>
        /// 物件内訳明細キー
        /// </summary>
        public static readonly Type TYPE_KEY_BUKEN_UCHIWAKE_MEISAI = typeof(UdtKeyBukenUchiwakeMeisaiPrm);

        /// <summary>
        /// 出力パラメータの型名
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtKaisoSuRet);
    }

    /// <summary>
    /// 見積明細-マイナス数量表示更新
    /// </summary>
    public static class UpdateMinusSuryo
    {
        // 物件明細キー
        public const string PRM_KEY_BUKEN_UCHIWAKE_MEISAI_TYPE = "UdtKeyBukenUchiwakeMeisaiPrm";
        // 汎用名称マスタ名称系返却情報
        public const string PRM_KEY_HANYO_NAME_RET_TYPE = "UdtHanyoNameRet";

        /// <summary>
        /// 物件明細キー
        /// </summary>
        public static readonly Type TYPE_KEY_BUKEN_UCHIWAKE_MEISAI = typeof(UdtKeyBukenUchiwakeMeisaiPrm);

        /// <summary>
        /// 汎用名称マスタ名称系返却情報
        /// </summary>
        public static readonly Type TYPE_KEY_HANYO_NAME_RET = typeof(SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet);
    }
        /// <summary>
    /// 見積内訳情報検索-見積内訳構造取得パラメータ定義
    /// </summary>
    public static class ReadUchiwakeInfListBukenKey
    {
        // 物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 見積内訳詳細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOUchiwakeInf);
    }
        /// <summary>
    /// 見積内訳詳細情報検索-見積内訳構造取得パラメータ定義
    /// </summary>
    public static class ReadUchiwakeDetailListBukenKey
    {
        // 物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 見積内訳詳細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOUchiwakeDetail);
    }
        /// <summary>
    /// 見積内訳摘要詳細情報検索-見積内訳摘要情報取得パラメータ定義
    /// </summary>
    public static class ReadUchiwakeTekiyoListBukenKey
    {
        // 物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 見積内訳詳細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOUchiwakeTekiyo);
    }
        /// <summary>
    /// 見積明細情報検索-見積明細構造取得パラメータ定義
    /// </summary>
    public static class ReadMeisaiInfListBukenKey
    {
        // 物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 見積明細詳細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiInf);
    }
        /// <summary>
    /// 見積明細詳細情報検索-見積明細構造取得パラメータ定義
    /// </summary>
    public static class ReadMeisaiDetailListBukenKey
    {
        // 物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 見積明細詳細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiDetail);
    }
        /// <summary>
    /// 見積明細摘要詳細情報検索-見積明細摘要情報取得パラメータ定義
    /// </summary>
    public static class ReadMeisaiTekiyoListBukenKey
    {
        // 物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 見積明細詳細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiTekiyo);
    }

    /// <summary>
    /// 金額並び順変更
    /// </summary>
    public static class SortMeisaiIkatsu
    {
        // 物件明細キー
        public const string PRM_KEY_BUKEN_UCHIWAKE_MEISAI_TYPE = "UdtKeyBukenUchiwakeMeisaiPrm";
        // 並び順情報
        public const string PRM_CHANGE_ALL_SORT_TYPE = "UdtChangeAllSortPrm";

        /// <summary>
        /// 物件明細キー
        /// </summary>
        public static readonly Type TYPE_KEY_BUKEN_UCHIWAKE_MEISAI = typeof(UdtKeyBukenUchiwakeMeisaiPrm);

        /// <summary>
        /// 並び順情報
        /// </summary>
        public static readonly Type TYPE_CHANGE_ALL_SORT = typeof(UdtChangeAllSortPrm);
    }

    /// <summary>
    /// 明細連結
    /// </summary>
    public static class MergeDetail
    {
        // 物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        // 見積内訳番号
        public const string PRM_UCHIWAKE_NO_BIGINT = "UCHIWAKE_NO";
        // 明細内外区分情報
        public const string PRM_NAIGAI_KBN_LIST_RET = "NAIGAIKBNList";

        /// <summary>
        /// 明細内外区分情報
        /// </summary>
        public static readonly Type TYPE_NAIGAI_KBN_LIST_RET = typeof(UdtMergeDetailNaigaiKbn);
    }


    /// <summary>
    /// 単価ＲＴ取得（端数丸め対応）
    /// </summary>
    public static class UpdateTankaRtHasuChosei
    {
        // 物件明細キー
        public const string PRM_BUKEN_UCHIWAKE_MEISAI_KEY_TYPE = "UdtKeyBukenUchiwakeMeisaiPrm";
        // 元定区分
        public const string PRM_MOTO_TEI_KBN_INT = "MOTO_TEI_KBN";
        // 単価芝変更フラグ
        public const string PRM_TANKA_RT_CHANGE_FLG_BIT = "TANKA_RT_CHANGE_FLG";

        /// <summary>
        /// 物件明細キー
        /// </summary>
        public static readonly Type TYPE_BUKEN_UCHIWAKE_MEISAI_KEY = typeof(UdtKeyBukenUchiwakeMeisaiPrm);
    }


    /// <summary>
    /// 見積内訳-仕入比較書込
    /// </summary>
    public static class WriteMitsumoriTorikomiHikaku
    {
        /// <summary>
        /// 見積内訳キー情報
        /// </summary>
        public const string PRM_UCHIWAKE_NO_BIGINT = "UCHIWAKE_NO";
        /// <summary>
        /// 見積下代表者情報
        /// </summary>
        public const string PRM_SHITA_MITSUMORI_GYOSHA_INF_TYPE = "UdtShitamitsumoriGyoshaInf";
        /// <summary>
        /// 見積明細詳細 
        /// </summary>
        public const string PRM_MEISAI_DETAIL_TYPE = "UdtIOMeisaiDetail";

        /// <summary>
        /// 見積下代表者情報
        /// </summary>
        public static readonly Type TYPE_SHITA_MITSUMORI_GYOSHA_INF = typeof(UdtShitamitsumoriGyoshaInf);

        /// <summary>
        /// 見積明細詳細 
        /// </summary>
        public static readonly Type TYPE_MEISAI_DETAIL = typeof(UdtIOMeisaiDetail);
    }


    /// <summary>
    /// 科目別見積(下請代表者-科目内訳明細情報)- 見積書込
    /// </summary>
    public static class WriteKamokuMitsumoriTorikomiHikaku
    {
        /// <summary>
        /// 見積下代表者情報
        /// </summary>
        public const string PRM_SHITA_MITSUMORI_GYOSHA_INF_TYPE = "UdtShitamitsumoriGyoshaInf";
        /// <summary>
        /// 科目別下請見積明細情報
        /// </summary>
        public const string PRM_KAMOKUBETSU_MEISAI_DETAIL_TYPE = "UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet";
        /// <summary>
        /// 科目別下請見積明細
        /// </summary>
        public const string PRM_KAMOKUBETSU_MEISAI_TYPE = "UdtKamokubetsuShitaMitsumoriMeisai";
        /// <summary>
        /// 科目コード
        /// </summary>
        public const string PRM_KAMOKU_CD = "KAMOKU_CD";

        /// <summary>
        /// 見積下代表者情報
        /// </summary>
        public static readonly Type TYPE_SHITA_MITSUMORI_GYOSHA_INF = typeof(UdtShitamitsumoriGyoshaInf);
        /// <summary>
        /// 科目別下請見積明細情報
        /// </summary>
        public static readonly Type TYPE_KAMOKUBETSU_MEISAI_DETAIL = typeof(UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet);
        /// <summary>
        /// 科目別下請見積明細
        /// </summary>
        public static readonly Type TYPE_KAMOKUBETSU_MEISAI = typeof(UdtKamokubetsuShitaMitsumoriMeisai);
    }


    /// <summary>
    /// 明細テーブル-科目別排他処理
    /// </summary>
    public static class WriteKamokuHaitaLock
    {
        /// <summary>
        /// 科目別明細構造情報
        /// </summary>
        public const string PRM_KAMOKUBETSU_HAITA_KEY_TYPE = "UdtKamokubetsuMeisaiListRet";

        /// <summary>
        /// 科目別明細キー情報
        /// </summary>
        public static readonly Type TYPE_KAMOKUBETSU_HAITA_KEY = typeof(UdtKamokubetsuMeisaiListRet);

        /// <summary>
        /// 排他ユーザー情報一覧
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtHaitaUserListRet);
    }


    /// <summary>
    /// 科目別編集排他ステータスの更新
    /// </summary>
    public static class ChangeKamokubetsuMode
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        //排他モード区分
        public const string PRM_HAITA_MODE_KBN_BIT = "HAITA_MODE_KBN";

        /// <summary>
        /// 排他ユーザー一覧
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtHaitaUserListRet);
    }

    /// <summary>
    /// 科目別見積明細階層構造取得
    /// </summary>
    public static class ReadKamokubetsuMeisaiTree
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 科目別見積明細階層構造取得用
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtKamokubetsuMeisaiTreeRet);
    }

    /// <summary>
    /// 科目別下請見積明細階層構造取得
    /// </summary>
    public static class ReadShitaKamokubetsuMeisaiTree
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 科目別下請見積明細一覧
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadKamokubetsuMeisaiTreeDetailListRet);
    }

    /// <summary>
    /// 科目別見積集計検索
    /// </summary>
    public static class ReadKamokubetsuShukeiList
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 科目別見積 集計
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtKamokubetsuShukeiListRet);
    }


    /// <summary>
    /// 科目別見積明細検索
    /// </summary>
    public static class ReadKamokubetsuMeisaiList
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        //種目コード
        public const string PRM_SHUMOKU_CD_CHAR = "SHUMOKU_CD";
        //科目コード
        public const string PRM_KAMOKU_CD_CHAR = "KAMOKU_CD";

        /// <summary>
        /// 科目別見積明細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtKamokubetsuMeisaiListRet);
    }

    /// <summary>
    /// 科目別実行明細検索
    /// </summary>
    public static class ReadKamokubetsuSimMeisaiList
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        //種目コード
        public const string PRM_SHUMOKU_CD_CHAR = "SHUMOKU_CD";
        //科目コード
        public const string PRM_KAMOKU_CD_CHAR = "KAMOKU_CD";

        /// <summary>
        /// 科目別実行明細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtKamokubetsuSimMeisaiListRet);
    }

    /// <summary>
    /// 科目別下請見積明細検索
    /// </summary>
    public static class ReadKamokubetsuShitaMeisaiList
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        //種目コード
        public const string PRM_SHUMOKU_CD_CHAR = "SHUMOKU_CD";
        //科目コード
        public const string PRM_KAMOKU_CD_CHAR = "KAMOKU_CD";

        /// <summary>
        /// 科目別下請見積明細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtKamokubetsuShitaMitsumoriMeisai);
    }

    /// <summary>
    /// 科目別見積明細構造書込
    /// </summary>
    public static class WriteKamokubetsuMeisaiList
    {
        /// <summary>
        /// 科目別見積一覧
        /// </summary>
        public const string PRM_KAMOKUBETSU_MEISAI_LIST_RET = "UdtKamokubetsuMeisaiListRet";
        /// <summary>
        /// 科目別見積摘要情報一覧
        /// </summary>
        public const string PRM_KAMOKUBETSU_TEKIYO_LIST_RET = "UdtKamokubetsuTekiyoPrm";

        /// <summary>
        /// 科目別見積一覧
        /// </summary>
        public static readonly Type TYPE_KAMOKUBETSU_MEISAI_LIST_RET = typeof(UdtKamokubetsuMeisaiListRet);
        /// <summary>
        /// 科目別見積摘要一覧
        /// </summary>
        public static readonly Type TYPE_KAMOKUBETSU_TEKIYO_LIST_RET = typeof(UdtKamokubetsuTekiyoPrm);
    }

    /// <summary>
    /// 科目別見積明細詳細検索
    /// </summary>
    public static class ReadKamokubetsuMeisaiDetailList
    {
        /// <summary>
        /// 科目別見積一覧
        /// </summary>
        public const string PRM_KAMOKUBETSU_MEISAI_LIST_RET = "UdtKamokubetsuMeisaiListRet";

        /// <summary>
        /// 科目別見積一覧
        /// </summary>
        public static readonly Type TYPE_KAMOKUBETSU_MEISAI_LIST_RET = typeof(UdtKamokubetsuMeisaiListRet);
        /// <summary>
        /// 科目別見積明細詳細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadKamokubetsuMeisaiDetailListRet);
    }


    /// <summary>
    /// 科目別実行明細 詳細取得（下階層取得用）
    /// </summary>
    public static class ReadKamokubetsuMeisaiSimDetailList
    {
        /// <summary>
        /// 科目別実行一覧
        /// </summary>
        public const string PRM_KAMOKUBETSU_MEISAI_LIST_RET = "UdtKamokubetsuSimMeisaiListRet";
        /// <summary>
        /// 機能フラグ
        /// </summary>
        public const string PRM_FUNC_FLG = "FUNC_FLG";

        /// <summary>
        /// 科目別実行一覧
        /// </summary>
        public static readonly Type TYPE_KAMOKUBETSU_MEISAI_LIST_RET = typeof(UdtKamokubetsuSimMeisaiListRet);
        /// <summary>
        /// 科目別実行明細詳細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadKamokubetsuMeisaiSimDetailListRet);
    }

    /// <summary>
    /// 科目別下請見積明細詳細検索
    /// </summary>
    public static class ReadKamokubetsuShitaMeisaiDetailList
    {
        /// <summary>
        /// 科目別見積一覧
        /// </summary>
        public const string PRM_KAMOKUBETSU_MEISAI_LIST_RET = "UdtKamokubetsuMeisaiListRet";

        /// <summary>
        /// 科目別見積一覧
        /// </summary>
        public static readonly Type TYPE_KAMOKUBETSU_MEISAI_LIST_RET = typeof(UdtKamokubetsuMeisaiListRet);
        /// <summary>
        /// 科目別見積明細詳細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet);
    }

    /// <summary>
    /// 科目別下請業者登録一覧検索
    /// </summary>
    public static class ReadKamokubetsuShitaGyoshaList
    {
        /// <summary>
        /// 科目別見積一覧
        /// </summary>
        public const string PRM_KAMOKUBETSU_MEISAI_DETAIL_RET = "UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet";

        /// <summary>
        /// 科目別見積一覧
        /// </summary>
        public static readonly Type TYPE_KAMOKUBETSU_MEISAI_LIST_RET = typeof(UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet);
        /// <summary>
        /// 科目別下請業者情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtShitamitsumoriGyoshaInf);
    }

    /// <summary>
    /// 科目別見積明細詳細構造書込
    /// </summary>
    public static class WriteKamokubetsuMeisaiDetailList
    {
        /// <summary>
        /// 科目別明細詳細情報一覧
        /// </summary>
        public const string PRM_KAMOKUBETSU_MEISAI_DETAIL_LIST_RET = "UdtReadKamokubetsuMeisaiDetailListRet";

        /// <summary>
        /// 科目別明細詳細情報一覧
        /// </summary>
        public static readonly Type TYPE_KAMOKUBETSU_MEISAI_DETAIL_LIST_RET = typeof(UdtReadKamokubetsuMeisaiDetailListRet);
    }


    /// <summary>
    /// 科目別見積明細摘要情報検索
    /// </summary>
    public static class ReadKamokubetsuMeisaiTekiyoList
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        //科目コード
        public const string PRM_KAMOKU_CD_CHAR = "KAMOKU_CD";

        /// <summary>
        /// 科目別見積明細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiTekiyo);
    }

    /// <summary>
    /// 明細テーブル-業者別排他処理
    /// </summary>
    public static class WriteGyoushaHaitaLock
    {
        /// <summary>
        /// 業者別明細構造情報
        /// </summary>
        public const string PRM_GYOUSHABETSU_HAITA_KEY_TYPE = "UdtIOUchiwakeInf";

        /// <summary>
        /// 業者別明細キー情報
        /// </summary>
        public static readonly Type TYPE_GYOUSHABETSU_HAITA_KEY = typeof(UdtIOUchiwakeInf);

        /// <summary>
        /// 排他ユーザー情報一覧
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtHaitaUserListRet);
    }

    /// <summary>
    /// 業者別編集排他ステータスの更新
    /// </summary>
    public static class ChangeGyoushabetsuMode
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        //排他モード区分
        public const string PRM_HAITA_MODE_KBN_BIT = "HAITA_MODE_KBN";

        /// <summary>
        /// 排他ユーザー一覧
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtHaitaUserListRet);
    }

    /// <summary>
    /// 業者別見積明細階層構造取得
    /// </summary>
    public static class ReadGyoushabetsuMeisaiTree
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 業者別見積明細階層構造取得用
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtGyoushabetsuMeisaiTreeRet);
    }

    /// <summary>
    /// 業者別見積集計検索
    /// </summary>
    public static class ReadGyoushabetsuShukeiList
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 業者別見積 集計
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtGyoushabetsuShukeiListRet);
    }

    /// <summary>
    /// 業者別見積明細検索
    /// </summary>
    public static class ReadGyoushabetsuMeisaiList
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        //協力業者番号
        public const string PRM_KYOURYOKU_GYOUSHA_NO_INT = "KYOURYOKU_GYOUSHA_NO";

        /// <summary>
        /// 業者別見積明細
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtKamokubetsuMeisaiListRet);
    }

    /// <summary>
    /// 業者別見積明細構造書込
    /// </summary>
    public static class WriteGyoushabetsuMeisaiList
    {
        /// <summary>
        /// 科目別見積一覧
        /// </summary>
        public const string PRM_KAMOKUBETSU_MEISAI_LIST_RET = "UdtKamokubetsuMeisaiListRet";
        /// <summary>
        /// 科目別見積摘要情報一覧
        /// </summary>
        public const string PRM_KAMOKUBETSU_TEKIYO_LIST_RET = "UdtKamokubetsuTekiyoPrm";

        /// <summary>
        /// 科目別見積一覧
        /// </summary>
        public static readonly Type TYPE_KAMOKUBETSU_MEISAI_LIST_RET = typeof(UdtKamokubetsuMeisaiListRet);
        /// <summary>
        /// 科目別見積摘要一覧
        /// </summary>
        public static readonly Type TYPE_KAMOKUBETSU_TEKIYO_LIST_RET = typeof(UdtKamokubetsuTekiyoPrm);
    }

    /// <summary>
    /// 業者別見積明細詳細構造書込
    /// </summary>
    public static class WriteGyoushabetsuMeisaiDetailList
    {
        /// <summary>
        /// 科目別明細詳細情報一覧
        /// </summary>
        public const string PRM_KAMOKUBETSU_MEISAI_DETAIL_LIST_RET = "UdtReadKamokubetsuMeisaiDetailListRet";

        /// <summary>
        /// 科目別明細詳細情報一覧
        /// </summary>
        public static readonly Type TYPE_KAMOKUBETSU_MEISAI_DETAIL_LIST_RET = typeof(UdtReadKamokubetsuMeisaiDetailListRet);
    }

    /// <summary>
    /// 実行予算齢階層構造取得
    /// </summary>
    public static class ReadSimulationTree
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        //回数1
        public const string PRM_KAISO_KEY1_INT = "KAISO_KEY1";
        //回数2
        public const string PRM_KAISO_KEY2_INT = "KAISO_KEY2";
        /// <summary>
        /// 実行予算登録一覧用
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtSimulationTreeRet);
    }

    /// <summary>
    /// 有効フラグON見積明細取得
    /// </summary>
    public static class ReadMeisaiInfYukoList
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        //有効フラグが立っている見積明細
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiInfYuko);
    }

    /// <summary>
    /// 有効フラグON見積明細取得（遅延読込高速化用）
    /// </summary>
    public static class ReadMeisaiInfYukoList2
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        //有効フラグが立っている見積明細
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiInfYuko);
    }

    /// <summary>
    /// 有効フラグON見積明細詳細取得
    /// </summary>
    public static class ReadMeisaiDetailYukoList
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        //見積元定ワークの定区分
        public const string PRM_MOTO_TEI_KBN = "UdtMotoTeiKbnPrm";

        /// <summary>
        /// 見積元定ワークの定区分
        /// </summary>
        public static readonly Type TYPE_MOTO_TEI_KBN = typeof(UdtMotoTeiKbnPrm);

        /// <summary>
        /// 見積明細詳細出力パラメータ
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiDetailYuko);
    }

    /// <summary>
    /// 有効フラグON見積明細詳細取得（遅延読込高速化用）
    /// </summary>
    public static class ReadMeisaiDetailYukoList2
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        //見積元定ワークの定区分
        public const string PRM_MOTO_TEI_KBN = "UdtMotoTeiKbnPrm";

        /// <summary>
        /// 見積元定ワークの定区分
        /// </summary>
        public static readonly Type TYPE_MOTO_TEI_KBN = typeof(UdtMotoTeiKbnPrm);

        /// <summary>
        /// 見積明細詳細出力パラメータ
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiDetailYuko);
    }
    
    /// <summary>
    /// 実行意識変更
    /// </summary>
    public static class ReadSimIshikiDetailList
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        //見積元定ワークの定区分
        public const string PRM_MOTO_TEI_KBN = "UdtMotoTeiKbnPrm";

        /// <summary>
        /// 見積元定ワークの定区分
        /// </summary>
        public static readonly Type TYPE_MOTO_TEI_KBN = typeof(UdtMotoTeiKbnPrm);

        /// <summary>
        /// 実行意識変更
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIshikiDetail);
    }

    /// <summary>
    /// 実行意識変更
    /// </summary>
    public static class ReadSimKohiDetailList
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        //見積元定ワークの定区分
        public const string PRM_MOTO_TEI_KBN = "UdtMotoTeiKbnPrm";

        /// <summary>
        /// 見積元定ワークの定区分
        /// </summary>
        public static readonly Type TYPE_MOTO_TEI_KBN = typeof(UdtMotoTeiKbnPrm);

        /// <summary>
        /// 実行意識変更
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtKohiDetail);
    }


    /// <summary>
    /// 内訳契約保険経費取得
    /// </summary>
    public static class ReadSimUchiwakeKeihiList
    {
        //物件番号
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        //見積元定ワークの定区分
        public const string PRM_MOTO_TEI_KBN = "UdtMotoTeiKbnPrm";

        /// <summary>
        /// 見積元定ワークの定区分
        /// </summary>
        public static readonly Type TYPE_MOTO_TEI_KBN = typeof(UdtMotoTeiKbnPrm);

        /// <summary>
        /// 見積内訳経費情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtUchiwakeKeihiInf);
    }


    /// <summary>
    /// 原価集計
    /// </summary>
    public static class ReadGenkashukei
    {
        //物件番号
        public const string PRM_BUKKEN_NO_INT = "BUKEN_NO";
        /// <summary>
        /// 原価集計情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOGenkaShukei);
    }
}
