/*
 * Bundles two parameter names, "BUKEN_NO" and "TEI_KAKERITSU_SEDAI_NO", a string equal to the
 * simple name of UdtMstGaiyoBunsekiJoho, and that same type as a Type object.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// Renaming UdtMstGaiyoBunsekiJoho breaks the typeof line at compile time but leaves the
    /// matching string unchanged.
    /// </summary>
    public static class ReadMstMainteBukenGaiyoBunseki
    {
        /// <summary> PRM_BUKEN_NO_INT </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        /// <summary> PRM_TEI_KAKERITSU_SEDAI_NO_INT </summary>
        public const string PRM_TEI_KAKERITSU_SEDAI_NO_INT = "TEI_KAKERITSU_SEDAI_NO";
        /// <summary> PRM_MST_GAIYO_BUNSEKI_JOHO_LIST_TYPE </summary>
        public const string PRM_MST_GAIYO_BUNSEKI_JOHO_LIST_TYPE = "UdtMstGaiyoBunsekiJoho";
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstGaiyoBunsekiJoho);
    }
}
