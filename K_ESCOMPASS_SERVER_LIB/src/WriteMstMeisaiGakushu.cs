/*
 * Two classes give strings and Types for writing UdtMstMeisaiGakushuKaisha data, and for
 * UdtMstMeisaiGakushu together with UdtMstMeisaiGakushuTekiyo; each string equals the simple name
 * of its Type.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// Its TYPE_MST_MEISAI_GAKUSHU_LIST holds UdtMstMeisaiGakushuKaisha, while the same-named field
    /// in the next class holds UdtMstMeisaiGakushu.
    /// </summary>
    public static class WriteMstMeisaiGakushuKaishaList
    {
        /// <summary> PRM_MST_MEISAI_GAKUSHU_KAISHA_LIST_TYPE </summary>
        public const string PRM_MST_MEISAI_GAKUSHU_KAISHA_LIST_TYPE = "UdtMstMeisaiGakushuKaisha";
        /// <summary> TYPE_MST_MEISAI_GAKUSHU_LIST </summary>
        public static readonly Type TYPE_MST_MEISAI_GAKUSHU_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstMeisaiGakushuKaisha);
    }

    /// <summary>
    /// Carries the Tekiyo string and Type also found in WriteMstMainteMeisaiGakushuTekiyo, as
    /// separate members with the same values.
    /// </summary>
    public static class WriteMstMainteMeisaiGakushu
    {
        /// <summary> PRM_MST_MEISAI_GAKUSHU_LIST_TYPE </summary>
        public const string PRM_MST_MEISAI_GAKUSHU_LIST_TYPE = "UdtMstMeisaiGakushu";
        /// <summary> PRM_MST_MEISAI_GAKUSHU_TEKIYO_LIST_TYPE </summary>
        public const string PRM_MST_MEISAI_GAKUSHU_TEKIYO_LIST_TYPE = "UdtMstMeisaiGakushuTekiyo";
        /// <summary> TYPE_MST_MEISAI_GAKUSHU_LIST </summary>
        public static readonly Type TYPE_MST_MEISAI_GAKUSHU_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstMeisaiGakushu);
        /// <summary> TYPE_MST_MEISAI_GAKUSHU_TEKIYO_LIST </summary>
        public static readonly Type TYPE_MST_MEISAI_GAKUSHU_TEKIYO_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstMeisaiGakushuTekiyo);
    }
}
