/*
 * Holds the parameter name "TEI_KAKERITSU_SEDAI_NO" and the Type UdtGaiyoBunsekiJoho; as a const,
 * the string is copied into each calling assembly when it compiles.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadGaiyoBunsekiJohoMst
    {
        /// <summary> PRM_TEI_KAKERITSU_SEDAI_NO </summary>
        public const string PRM_TEI_KAKERITSU_SEDAI_NO = "TEI_KAKERITSU_SEDAI_NO";
        /// <summary> TYPE_GAIYO_BUNSEKI_JOHO_MST </summary>
        public static readonly Type TYPE_GAIYO_BUNSEKI_JOHO_MST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtGaiyoBunsekiJoho);
    }
}
