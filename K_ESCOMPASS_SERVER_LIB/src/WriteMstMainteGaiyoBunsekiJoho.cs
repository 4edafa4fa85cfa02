/*
 * Pairs the string "UdtMstGaiyoBunsekiJoho" with the Type of that name; the same string and Type
 * also appear in ReadMstMainteBukenGaiyoBunseki as separate members.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteGaiyoBunsekiJoho
    {
        /// <summary> PRM_MST_GAIYO_BUNSEKI_JOHO_LIST_TYPE </summary>
        public const string PRM_MST_GAIYO_BUNSEKI_JOHO_LIST_TYPE = "UdtMstGaiyoBunsekiJoho";
        /// <summary> TYPE_MST_GAIYO_BUNSEKI_JOHO_LIST </summary>
        public static readonly Type TYPE_MST_GAIYO_BUNSEKI_JOHO_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstGaiyoBunsekiJoho);
    }
}
