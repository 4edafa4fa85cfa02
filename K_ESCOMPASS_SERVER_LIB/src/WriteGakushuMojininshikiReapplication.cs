using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 3-8-2.学習モジ認識再申請処理
    /// </summary>
    public static class WriteGakushuMojininshikiReapplication
    {
        #region プロシージャパラメータ

        /// <summary>
        /// 「要望書No」
        /// INパラメータ名
        /// </summary>
	    public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 「要望ナンバー/要望分類No」
        /// INパラメータ名
        /// </summary>
	    public const string PRM_SEDAI_NO_TANKA_INT = "SEDAI_NO_TANKA";

        /// <summary>
        /// 「見積依頼書会社番号」
        /// INパラメータ名
        /// </summary>
	    public const string PRM_MEISAI_GAKUSHU_KAISHA_NO_INT = "MEISAI_GAKUSHU_KAISHA_NO";

        /// <summary>
        /// 「学習モジ認識依頼書会社番号」
        /// INパラメータ名
        /// </summary>
	    public const string PRM_MOJI_NINSHIKI_KAISHA_NO_INT = "MOJI_NINSHIKI_KAISHA_NO";

        /// <summary>
        /// 「文章色_001」
        /// INパラメータ名
        /// </summary>
	    public const string PRM_BUBUN_ICHI_COLOR_INT = "BUBUN_ICHI_COLOR";

        /// <summary>
        /// 「補足説明設定情報パラメータ」
        /// INパラメータ名
        /// </summary>
	    public const string PRM_UWAGAKI_SETEI_DETAIL_TYPE = "UdtUwagakiSeteiPrm";

        /// <summary>
        /// キー情報パラメータ
        /// INパラメータ名
        /// </summary>
	    public const string PRM_KEY_BUKEN_UCHIWAKE_MEISAI_TYPE = "UdtKeyBukenUchiwakeMeisaiPrm";

        //アウトプットの型設定
        /// <summary>
        /// INパラメータの型設定
        /// </summary>
	    public static readonly Type TYPE_UWAGAKI_SETEI_PRM_PRM = typeof(UdtUwagakiSeteiPrm);
        /// <summary>
        /// INパラメータの型設定
        /// </summary>
	    public static readonly Type TYPE_KEY_BUKEN_UCHIWAKE_MEISAI = typeof(UdtKeyBukenUchiwakeMeisaiPrm);
        #endregion
    }
}
