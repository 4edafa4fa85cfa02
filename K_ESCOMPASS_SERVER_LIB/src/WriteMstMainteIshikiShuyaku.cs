/*
 * Holds the SEDAI_NO parameter name and the structured UdtMstIshikiShuyaku list parameter, by name
 * and by Type, for WriteMstMainteIshikiShuyaku.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteIshikiShuyaku
    {
        public const String PRM_SEDAI_NO_INT = "SEDAI_NO";
        public const String PRM_MST_ISHIKI_SHUYAKU_LIST_TYPE = "UdtMstIshikiShuyaku";

        public static readonly Type TYPE_MST_MST_ISHIKI_SHUYAKU_LIST = typeof(UdtMstIshikiShuyaku);
    }
}
