/*
 * Three classes each pair one string with the Type of the same simple name: UdtMstShumoku,
 * UdtMstKamoku and UdtMstSaimoku. These are the Types the three single-level read classes expose,
 * and none of these write classes defines "SEDAI_NO".
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteShumoku
    {
        /// <summary> PRM_MST_SHUMOKU_TYPE </summary>
        public const string PRM_MST_SHUMOKU_TYPE = "UdtMstShumoku";
        /// <summary> TYPE_MST_SHUMOKU </summary>
        public static readonly Type TYPE_MST_SHUMOKU = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstShumoku);
    }

    /// <summary>
    /// Like its two siblings, its field names drop the LIST suffix that the other write classes
    /// use.
    /// </summary>
    public static class WriteMstMainteKamoku
    {
        /// <summary> PRM_MST_KAMOKU_TYPE </summary>
        public const string PRM_MST_KAMOKU_TYPE = "UdtMstKamoku";
        /// <summary> TYPE_MST_KAMOKU </summary>
        public static readonly Type TYPE_MST_KAMOKU = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKamoku);
    }

    public static class WriteMstMainteSaimoku
    {
        /// <summary> PRM_MST_SAIMOKU_TYPE </summary>
        public const string PRM_MST_SAIMOKU_TYPE = "UdtMstSaimoku";
        /// <summary> TYPE_MST_SAIMOKU </summary>
        public static readonly Type TYPE_MST_SAIMOKU = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstSaimoku);
    }
}
