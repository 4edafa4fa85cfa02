/*
 * Holds the BUKEN_NO parameter name and the structured UdtMstTani list parameter, by name and by
 * Type, for WriteBukenTani.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteBukenTani
    {
        public const String PRM_BUKEN_NO_INT = "BUKEN_NO";
        public const String PRM_BUKEN_TANI_LIST_TYPE = "UdtMstTani";

        public static readonly Type TYPE_MST_TANI_LIST = typeof(UdtMstTani);
    }
}
