using System;
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 合計プロシジャーの処理
    /// </summary>       
    public static class CreateBukenCodeShukei
    {
        ///<summary>"物件No"</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        ///<summary>"データコピー方法区分"</summary>
        public const string PRM_DATA_COPY_MODE_KBN_INT = "DATA_COPY_MODE_KBN";
        ///<summary>"物件マスタコピー方法区分"</summary>
        public const string PRM_MASTER_COPY_MODE_KBN_INT = "MASTER_COPY_MODE_KBN";
        ///<summary>"世代管理番号"</summary>
        public const string PRM_SEDAI_KANRI_NO_INT = "SEDAI_KANRI_NO";
        ///<summary>"見積コードテキスト"</summary>
        public const string PRM_MITSUMORICODE_TXT_NVARCHAR = "MITSUMORICODE_TXT";
        ///<summary>"物件名1"</summary>
        public const string PRM_BUKEN_NAME_1_NVARCHAR = "BUKEN_NM1";
        ///<summary>"物件名2"</summary>
        public const string PRM_BUKEN_NAME_2_NVARCHAR = "BUKEN_NM2";
        ///<summary>"プロジェクト番号"</summary>
        public const string PRM_PROJECT_NO_INT = "PROJECT_NO";
        ///<summary>"履歴モード区分"</summary>
        public const string PRM_RIREKI_MODE_KBN_INT = "RIREKI_MODE_KBN";
        ///<summary>"I/O専用物件情報""</summary>
        public const string PRM_IO_PROJECT_BUKEN_INF = "UdtIOProjectBukenInf";
        ///<summary>"物件名別名保存フラグ"</summary>
        public const string PRM_BK_NM_SAVE_AS_FLG = "BK_NM_SAVE_AS_FLG";
        ///<summary>"オプションコード"</summary>
        public const string PRM_OPTION_CD = "OPTION_CD";
        ///<summary>"枝番フラグ（OPCD6）"</summary>
        public const string PRM_EDABAN_FLG_OPCD6 = "EDABAN_FLG";
        ///<summary>"選択ユーザコードNo"</summary>
        public const string PRM_SELECT_USER_CD_NO = "USER_CD_NO";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(IEnumerable<UdtUchiwakeHaitaRet>);
    }

    /// <summary>
    /// 概要内訳書明細明細取得
    /// </summary>
    public static class ReadMeisaiSolvirixCsv
    {
        ///<summary>"物件No"</summary>
        public const string PRM_BUKEN_NO = "BUKEN_NO";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadMeisaiSolvirixCsv);
    }

    /// <summary>
    /// 【【【PG未使用】】】AS摘要取込（一括）
    /// </summary>
    public static class ReadIOUchiwakeDALRIVOBikoList
    {
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        ///<summary>親内訳No</summary>
        public const string PRM_OYA_UCHIWAKE_NO_BIGINT = "OYA_UCHIWAKE_NO";
        ///<summary>モード</summary>
        public const string PRM_MODE_INT = "MODE";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOUchiwakeDALRIVOBiko);
    }

    /// <summary>
    /// 【【【PG未使用】】】AS摘要取込（一括）
    /// </summary>
    public static class ReadIOMeisaiDALRIVOBikoList
    {
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        ///<summary>親内訳No</summary>
        public const string PRM_OYA_UCHIWAKE_NO_BIGINT = "OYA_UCHIWAKE_NO";
        ///<summary>親明細No</summary>
        public const string PRM_OYA_MEISAI_NO_BIGINT = "OYA_MEISAI_NO";
        ///<summary>モード</summary>
        public const string PRM_MODE_INT = "MODE";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiDALRIVOBiko);
    }

    /// <summary>
    /// 明細取込（工期）
    /// </summary>
    public static class ReadMeisaiDALRIVOBikoList
    {
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO = "BUKEN_NO";
        ///<summary>親内訳No</summary>
        public const string PRM_OYA_UCHIWAKE_NO = "OYA_UCHIWAKE_NO";
        ///<summary>親明細No</summary>
        public const string PRM_OYA_MEISAI_NO = "OYA_MEISAI_NO";
        ///<summary>モード</summary>
        public const string PRM_MODE = "MODE";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMeisaiDALRIVOBiko);
    }

    /// <summary>
    /// 内訳取込（工期）
    /// </summary>
    public static class ReadUchiwakeDALRIVOBikoList
    {
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO = "BUKEN_NO";
        ///<summary>親内訳No</summary>
        public const string PRM_OYA_UCHIWAKE_NO = "OYA_UCHIWAKE_NO";
        ///<summary>モード</summary>
        public const string PRM_MODE = "MODE";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtUchiwakeDALRIVOBiko);
    }

    /// <summary>
    /// 明細取得（補助・FJT用）
    /// </summary>
    public static class ReadMeisaiBrinetro
    {
        ///<summary>"物件No"</summary>
        public const string PRM_BUKEN_NO = "BUKEN_NO";
        ///<summary>"元締区分"</summary>
        public const string PRM_MOTO_TEI_KBN = "MOTO_TEI_KBN";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadMeisaiBrinetro);
    }

    /// <summary>
    /// 掛率編集
    /// </summary>
    public static class ReadKakeritsuHenshu
    {
        ///<summary>掛率編集 定義格納用</summary>
        public const string PRM_TYPE_KAKERITSU_HENSHU = "UdtKakeritsuHenshuPrm";
        ///<summary>元締区分</summary>
        public const string PRM_MOTO_TEI_KBN = "MOTO_TEI_KBN";
        /// <summary>掛率編集 定義</summary>
        public static readonly Type TYPE_KAKERITSU_HENSHU = typeof(UdtKakeritsuHenshu);
        /// <summary>掛率編集 定義</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtKakeritsuHenshu);
    }

    /// <summary>
    /// 掛率編集
    /// </summary>
    public static class WriteKakeritsuHenshu
    {
        ///<summary>掛率編集 定義格納用</summary>
        public const string PRM_TYPE_KAKERITSU_HENSHU = "UdtKakeritsuHenshuPrm";
        ///<summary>元締区分</summary>
        public const string PRM_MOTO_TEI_KBN = "MOTO_TEI_KBN";
        /// <summary>掛率編集 定義</summary>
        public static readonly Type TYPE_KAKERITSU_HENSHU = typeof(UdtKakeritsuHenshu);
    }
	
	/// <summary>
    /// 当初見積金額情報取得
    /// </summary>
    public static class ReadMstTou
    {
        ///<summary>"物件No"</summary>
        public const string PRM_BUKEN_NO = "BUKEN_NO";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstTou);
    }

    /// <summary>
    /// 当初見積金額情報書込み
    /// </summary>
    public static class WriteMstTou
    {
        ///<summary>"物件No"</summary>
        public const string PRM_BUKEN_NO = "BUKEN_NO";
        ///<summary>"当初見積金額(1/2末端金額)"</summary>
        public const string PRM_TYPE_TOU_MST = "UdtMstTouPrm";

        ///<summary>当初見積金額格納用</summary>
        public static readonly Type TYPE_TOU_MST = typeof(UdtMstTou);
    }

    /// <summary>
    /// 科目別明細一覧取得（LCA）
    /// </summary>
    public class ReadKamokubetsuMeisaiListLCA
    {
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        ///<summary>種目コード</summary>
        public const string PRM_SHUMOKU_CD_CHAR = "SHUMOKU_CD";
        ///<summary>科目コード</summary>
        public const string PRM_KAMOKU_CD_CHAR = "KAMOKU_CD";
        ///<summary>元締区分</summary>
        public const string PRM_MOTO_TEI_KBN_INT = "MOTO_TEI_KBN";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtOneClickLCASetting);
    }

    /// <summary>
    /// 科目別明細一覧取得（LCA・全件）
    /// </summary>
    public class ReadKamokubetsuMeisaiListLcaAll
    {
        ///<summary>物件No</summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        ///<summary>元締区分</summary>
        public const string PRM_MOTO_TEI_KBN_INT = "MOTO_TEI_KBN";
        ///<summary>バージョンID</summary>
        public const string PRM_VERSION_ID = "VERSION_ID";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtOneClickLCASetting);
    }

    /// <summary>
    /// 学習マスタによるLCAデータ照合
    /// </summary>
    public class ReadMatchedLcaDataByLearningMaster
    {
        ///<summary>LCAデータ格納用</summary>
        public const string PRM_LCA_DATA_TYPE = "UdtOneClickLCASetting";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtOneClickLCASetting);
    }

    /// <summary>
    /// LCAデータ書込み
    /// </summary>
    public class WriteLca
    {
        ///<summary>LCAデータ格納用</summary>
        public const string PRM_LCA_DATA_TYPE = "UdtOneClickLCASetting";
    }

    /// <summary>
    /// LCA学習マスタ取得
    /// </summary>
    public class ReadMstMainteLcaGakushu
    {
        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstLcaGakushu);
    }

    /// <summary>
    /// LCA学習マスタ書込み
    /// </summary>
    public class WriteMstMainteLcaGakushu
    {
        ///<summary>LCA学習マスタ一覧格納用</summary>
        public const string PRM_MST_LCA_GAKUSHU_LIST = "UdtMstLcaGakushu";

        ///<summary>LCA学習マスタ一覧 定義</summary>
        public static readonly Type TYPE_PRM_MST_LCA_GAKUSHU_LIST_TYPE = typeof(UdtMstLcaGakushu);
    }

    /// <summary>
    /// LCA排他ロック
    /// </summary>
    public static class WriteLcaHaitaLock
    {
        ///<summary>科目別排他キー格納用</summary>
        public const string PRM_KAMOKUBETSU_HAITA_KEY_TYPE = "UdtKeyLcaHaitaPrm";

        ///<summary>科目別排他キー 定義</summary>
        public static readonly Type TYPE_KAMOKUBETSU_HAITA_KEY = typeof(UdtKeyLcaHaitaPrm);
        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtHaitaUserListRet);
    }

    /// <summary>
    /// 科目別明細詳細一覧取得（LCA）
    /// </summary>
    public static class ReadKamokubetsuMeisaiDetailListLCA
    {
        ///<summary>科目別明細一覧格納用</summary>
        public const string PRM_KAMOKUBETSU_MEISAI_LIST_RET = "UdtKamokubetsuMeisaiListRet";

        ///<summary>科目別明細一覧 定義</summary>
        public static readonly Type TYPE_KAMOKUBETSU_MEISAI_LIST_RET = typeof(UdtKamokubetsuMeisaiListRet);
        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadKamokubetsuMeisaiDetailListRet);
    }

    /// <summary>
    /// LCA部材マスタ取得
    /// </summary>
    public static class ReadMstMainteLcaBuzai
    {
        ///<summary>バージョンID</summary>
        public const string PRM_VERSION_ID_INT = "VERSION_ID";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstLcaBuzai);
    }

    /// <summary>
    /// LCA部材カテゴリマスタ取得
    /// </summary>
    public static class ReadMstMainteLcaBuzaiCategory
    {
        ///<summary>バージョンID</summary>
        public const string PRM_VERSION_ID_INT = "VERSION_ID";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstLcaBuzaiCategory);
    }

    /// <summary>
    /// LCAカテゴリマスタ取得
    /// </summary>
    public static class ReadMstMainteLcaCategory
    {
        ///<summary>バージョンID</summary>
        public const string PRM_VERSION_ID_INT = "VERSION_ID";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstLcaCategory);
    }

    /// <summary>
    /// LCA部位マスタ取得
    /// </summary>
    public static class ReadMstMainteLcaBui
    {
        ///<summary>バージョンID</summary>
        public const string PRM_VERSION_ID_INT = "VERSION_ID";
        ///<summary>部位分類ID</summary>
        public const string PRM_BUI_BUNRUI_ID_INT = "BUI_BUNRUI_ID";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstLcaBui);
    }

    /// <summary>
    /// LCA分類マスタ取得
    /// </summary>
    public static class ReadMstMainteLcaBunrui
    {
        ///<summary>バージョンID</summary>
        public const string PRM_VERSION_ID_INT = "VERSION_ID";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstLcaBunrui);
    }

    /// <summary>
    /// LCA比重マスタ取得
    /// </summary>
    public static class ReadMstMainteLcaHiju
    {
        ///<summary>バージョンID</summary>
        public const string PRM_VERSION_ID_INT = "VERSION_ID";
        ///<summary>比重カテゴリID</summary>
        public const string PRM_HIJU_CATEGORY_ID_INT = "HIJU_CATEGORY_ID";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstLcaHiju);
    }

    /// <summary>
    /// LCA比重カテゴリマスタ取得
    /// </summary>
    public static class ReadMstMainteLcaHijuCategory
    {
        ///<summary>バージョンID</summary>
        public const string PRM_VERSION_ID_INT = "VERSION_ID";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstLcaHijuCategory);
    }

    /// <summary>
    /// LCA部材単位マスタ取得
    /// </summary>
    public static class ReadMstMainteLcaBuzaiTani
    {
        ///<summary>バージョンID</summary>
        public const string PRM_VERSION_ID_INT = "VERSION_ID";

        /// <summary>"戻り値の型を表します。"</summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstLcaBuzaiTani);
    }
}
