/*
 * Pairs the string "UdtMstMojiNinshiki" with the Type of the same simple name; renaming the type
 * breaks the typeof line at compile time but never updates the string.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteMojiNinshikiRef
    {
        /// <summary> PRM_MST_MOJI_NINSHIKI_TYPE </summary>
        public const string PRM_MST_MOJI_NINSHIKI_TYPE = "UdtMstMojiNinshiki";
        /// <summary> TYPE_MST_MOJI_NINSHIKI_LIST </summary>
        public static readonly Type TYPE_MST_MOJI_NINSHIKI_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstMojiNinshiki);
    }
}
