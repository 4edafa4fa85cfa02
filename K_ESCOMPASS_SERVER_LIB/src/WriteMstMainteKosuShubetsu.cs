/*
 * Pairs the string "UdtMstKosuShubetsu" with the Type of that simple name, the same Type the
 * KosuShubetsu read class exposes as OUTPUT_TYPE.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteKosuShubetsu
    {
        /// <summary> PRM_MST_KOSU_SHUBETSU_LIST_TYPE </summary>
        public const string PRM_MST_KOSU_SHUBETSU_LIST_TYPE = "UdtMstKosuShubetsu";
        /// <summary> TYPE_MST_KOSU_SHUBETSU_LIST </summary>
        public static readonly Type TYPE_MST_KOSU_SHUBETSU_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKosuShubetsu);
    }
}
