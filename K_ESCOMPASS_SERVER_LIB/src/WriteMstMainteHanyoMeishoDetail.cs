/*
 * Gives the string "UdtMstHanyoMeisho", the parameter name "CATEGORY_NO" and the Type
 * UdtMstHanyoMeisho; both HanyoMeisho read classes expose that same Type, so one record type
 * serves list, detail and write.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteHanyoMeishoDetail
    {
        /// <summary> PRM_MST_HANYO_MEISHO_LIST_TYPE </summary>
        public const string PRM_MST_HANYO_MEISHO_LIST_TYPE = "UdtMstHanyoMeisho";
        /// <summary> PRM_CATEGORY_NO_INT </summary>
        public const string PRM_CATEGORY_NO_INT = "CATEGORY_NO";
        /// <summary> TYPE_MST_HANYO_MEISHO_LIST </summary>
        public static readonly Type TYPE_MST_HANYO_MEISHO_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHanyoMeisho);
    }
}
