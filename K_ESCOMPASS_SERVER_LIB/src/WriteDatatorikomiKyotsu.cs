using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// WriteDatatorikomiKyotsu
    /// </summary>
    public static class WriteDatatorikomiKyotsu
    {
        #region 変数

        /// <summary>
        /// パラメータ名：(UDTDataTorikomiSeteiPrm)
        /// データ取込設定条件型
        /// </summary>
        public const string PRM_DATA_TORIKOMI_SETEI_PRM_TYPE = "UdtDataTorikomiSeteiPrm";

        /// <summary>
        /// パラメータ名：(UDTDataTorikomiKagami)
        /// データ取込鏡型
        /// </summary>
        public const string PRM_DATA_TORIKOMI_KAGAMI_TYPE = "UdtDataTorikomiKagami";

        /// <summary>
        /// パラメータ名：(UDTDataTorikomiUchiwakeDetail)
        /// データ取込内訳明細型
        /// </summary>
        public const string PRM_DATA_TORIKOMI_UCHIWAKE_DETAIL_TYPE = "UdtDataTorikomiUchiwakeDetail";

        /// <summary>
        /// パラメータ名：(UDTDataTorikomiUchiwakeTekiyo)
        /// データ取込内訳摘要型
        /// </summary>
        public const string PRM_DATA_TORIKOMI_UCHIWAKE_TEKIYO_TYPE = "UdtDataTorikomiUchiwakeTekiyo";

        /// <summary>
        /// パラメータ名：(UDTDataTorikomiMeisaiDetail)
        /// データ取込明細明細型
        /// </summary>
        public const string PRM_DATA_TORIKOMI_MEISAI_DETAIL_TYPE = "UdtDataTorikomiMeisaiDetail";

        /// <summary>
        /// パラメータ名：(UDTDataTorikomiMeisaiTekiyo)
        /// データ取込明細摘要型
        /// </summary>
        public const string PRM_DATA_TORIKOMI_MEISAI_TEKIYO_TYPE = "UdtDataTorikomiMeisaiTekiyo";

        /// <summary>
        /// パラメータ名：(UDTNaigaiKbn)
        /// 内外区分型
        /// </summary>
        public const string PRM_NAIGAI_KBN_TYPE = "UdtNaigaiKbn";

        /// <summary>
        /// パラメータ名：(UDTShiageKbn)
        /// 仕上区分型
        /// </summary>
        public const string PRM_SHIAGE_KBN_TYPE = "UdtShiageKbn";

        #endregion

        #region "型情報"

        /// <summary>
        /// 型情報：(UDTDataTorikomiSeteiPrm)
        /// データ取込設定条件型
        /// </summary>
        public static readonly Type TYPE_DATA_TORIKOMI_SETEI_PRM = typeof(UdtDataTorikomiSeteiPrm);

        /// <summary>
        /// 型情報：(UDTDataTorikomiKagami)
        /// データ取込鏡型
        /// </summary>
        public static readonly Type TYPE_DATA_TORIKOMI_KAGAMI = typeof(UdtDataTorikomiKagami);

        /// <summary>
        /// 型情報：(UDTDataTorikomiUchiwakeDetail)
        /// データ取込内訳明細型
        /// </summary>
        public static readonly Type TYPE_DATA_TORIKOMI_UCHIWAKE_DETAIL = typeof(UdtDataTorikomiUchiwakeDetail);

        /// <summary>
        /// 型情報：(UDTDataTorikomiUchiwakeTekiyo)
        /// データ取込内訳摘要型
        /// </summary>
        public static readonly Type TYPE_DATA_TORIKOMI_UCHIWAKE_TEKIYO = typeof(UdtDataTorikomiUchiwakeTekiyo);

        /// <summary>
        /// 型情報：(UDTDataTorikomiMeisaiDetail)
        /// データ取込明細明細型
        /// </summary>
        public static readonly Type TYPE_DATA_TORIKOMI_MEISAI_DETAIL = typeof(UdtDataTorikomiMeisaiDetail);

        /// <summary>
        /// 型情報：(UDTDataTorikomiMeisaiTekiyo)
        /// データ取込明細摘要型
        /// </summary>
        public static readonly Type TYPE_DATA_TORIKOMI_MEISAI_TEKIYO = typeof(UdtDataTorikomiMeisaiTekiyo);

        /// <summary>
        /// 型情報：(UDTNaigaiKbn)
        /// 内外区分型
        /// </summary>
        public static readonly Type TYPE_NAIGAI_KBN = typeof(UdtNaigaiKbn);

        /// <summary>
        /// 型情報：(UDTShiageKbn)
        /// 仕上区分型
        /// </summary>
        public static readonly Type TYPE_SHIAGE_KBN = typeof(UdtShiageKbn);

        #endregion
    }
}
