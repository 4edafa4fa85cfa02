/*
 * Gives the string "UdtMstKigakuTaishogai", the parameter name "SEDAI_NO" and the Type
 * UdtMstKigakuTaishogai; the read class repeats the same "SEDAI_NO" value and Type in its own
 * fields.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteKigakuTaishogai
    {
        /// <summary> PRM_MST_KIGAKU_TAISHOGAI_LIST_TYPE </summary>
        public const string PRM_MST_KIGAKU_TAISHOGAI_LIST_TYPE = "UdtMstKigakuTaishogai";
        /// <summary> PRM_SEDAI_NO_INT </summary>
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        /// <summary> TYPE_MST_KIGAKU_TAISHOGAI_LIST </summary>
        public static readonly Type TYPE_MST_KIGAKU_TAISHOGAI_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKigakuTaishogai);
    }
}
