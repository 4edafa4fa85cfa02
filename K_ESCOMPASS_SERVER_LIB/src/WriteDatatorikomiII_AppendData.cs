using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// Parameter names and table types for the data import append step, keyed by the SeiriNo
    /// returned from WriteDatatorikomiII_GetSeiriNo. The first eight PRM_ strings and their TYPE_
    /// fields repeat those in WriteDatatorikomiKyotsu word for word, so a change to a shared table
    /// type must be made in both classes. PRM_UWAGAKI_SETEI_DETAIL_TYPE names "UdtUwagakiSeteiPrm",
    /// and TYPE_UWAGAKI_SETEI_DETAIL holds that type, as in UpdateTanka. The two DALRIVO_BIKO
    /// parameters have no TYPE_ entry, and their names lack the _TYPE suffix. PRM_SEIRI_NO_BIGINT
    /// is described as INTEGER yet named BIGINT, so check the procedure's declared type before
    /// binding it.
    /// </summary>
    public static class WriteDatatorikomiII_AppendData
    {
        #region "変数"

        /// <summary>
        /// パラメータ名：(INTEGER)
        /// 整理番号
        /// </summary>
        public const string PRM_SEIRI_NO_BIGINT = "SeiriNo";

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

        /// <summary>
        /// パラメータ名：(UDTIOBukenSeteiDetail)
        /// 物件設定詳細型
        /// </summary>
        public const string PRM_BUKEN_SETEI_DETAIL_TYPE = "UdtIOBukenSeteiDetail";

        /// <summary>
        /// パラメータ名：(UDTUwagakiSeteiPrm)
        /// 上書き設定型
        /// </summary>
        public const string PRM_UWAGAKI_SETEI_DETAIL_TYPE = "UdtUwagakiSeteiPrm";

        /// <summary>
        /// パラメータ名：(UDTDataTorikomiUchiwakeDalrivoBiko)
        /// データ取込内訳追加情報備考型
        /// </summary>
        public const string PRM_DATA_TORIKOMI_UCHIWAKE_DALRIVO_BIKO = "UdtDataTorikomiUchiwakeDalrivoBiko";

        /// <summary>
        /// パラメータ名：(UDTDataTorikomiMeisaiDalrivoBiko)
        /// データ取込明細追加情報備考型
        /// </summary>
        public const string PRM_DATA_TORIKOMI_MEISAI_DALRIVO_BIKO = "UdtDataTorikomiMeisaiDalrivoBiko";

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

        /// <summary>
        /// 型情報：(UDTIOBukenSeteiDetail)
        /// 物件設定詳細型
        /// </summary>
        public static readonly Type TYPE_BUKEN_SETEI_DETAIL = typeof(UdtIOBukenSeteiDetail);

        /// <summary>
        /// 型情報：(UDTUwagakiSeteiPrm)
        /// 上書き設定詳細型
        /// </summary>
        public static readonly Type TYPE_UWAGAKI_SETEI_DETAIL = typeof(UdtUwagakiSeteiPrm);

        #endregion
    }
}
