/*
 * Holds the BUKEN_NO parameter name and the structured UdtMstInjijunB list parameter, by name and
 * by Type, for WriteMstMainteInjijunB.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteInjijunB
    {
        public const String PRM_BUKEN_NO_INT = "BUKEN_NO";
        public const String PRM_MST_INJIJUN_B_LIST_TYPE = "UdtMstInjijunB";

        public static readonly Type TYPE_MST_MST_INJIJUN_B_LIST = typeof(UdtMstInjijunB);
    }
}
