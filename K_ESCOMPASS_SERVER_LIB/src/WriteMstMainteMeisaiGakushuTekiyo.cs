/*
 * Pairs the string "UdtMstMeisaiGakushuTekiyo" with its Type, though both members are named
 * MEISAI_GAKUSHU without Tekiyo; WriteMstMainteMeisaiGakushu holds the same pair under TEKIYO
 * names.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteMeisaiGakushuTekiyo
    {
        /// <summary> PRM_MST_MEISAI_GAKUSHU_LIST_TYPE </summary>
        public const string PRM_MST_MEISAI_GAKUSHU_LIST_TYPE = "UdtMstMeisaiGakushuTekiyo";
        /// <summary> TYPE_MST_MEISAI_GAKUSHU_LIST </summary>
        public static readonly Type TYPE_MST_MEISAI_GAKUSHU_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstMeisaiGakushuTekiyo);
    }
}
