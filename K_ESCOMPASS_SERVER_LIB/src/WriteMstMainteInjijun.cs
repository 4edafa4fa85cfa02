/*
 * Holds the SEDAI_NO parameter name and the structured UdtMstInjijun list parameter, by name and
 * by Type, for WriteMstMainteInjijun.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteInjijun
    {
        public const String PRM_SEDAI_NO_INT = "SEDAI_NO";
        public const String PRM_MST_INJIJUN_LIST_TYPE = "UdtMstInjijun";

        public static readonly Type TYPE_MST_MST_INJIJUN_LIST = typeof(UdtMstInjijun);
    }
}
