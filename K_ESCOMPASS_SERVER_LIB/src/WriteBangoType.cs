/*
 * Holds the BUKEN_NO parameter name and the structured UdtMstBangoType parameter, by name and by
 * Type, for WriteBangoType.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteBangoType
    {
        public const String PRM_BUKEN_NO_INT = "BUKEN_NO";
        public const String PRM_MST_BANGO_TYPE = "UdtMstBangoType";

        public static readonly Type TYPE_MST_BANGO_TYPE = typeof(UdtMstBangoType);
    }
}
