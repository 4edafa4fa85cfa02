/*
 * Holds the name and Type of the one structured parameter, UdtMstBangoType; unlike WriteBangoType,
 * it declares no BUKEN_NO.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteBangoType
    {
        public const String PRM_MST_BANGO_TYPE = "UdtMstBangoType";

        public static readonly Type TYPE_MST_BANGO_TYPE = typeof(UdtMstBangoType);
    }
}
