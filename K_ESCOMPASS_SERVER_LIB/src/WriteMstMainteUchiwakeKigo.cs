/*
 * Holds the name and Type of the one structured parameter, UdtMstUchiwakeKigo; unlike
 * WriteUchiwakeKigo, it declares no BUKEN_NO.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteUchiwakeKigo
    {
        public const String PRM_MST_UCHIWAKE_KIGO = "UdtMstUchiwakeKigo";

        public static readonly Type TYPE_MST_UCHIWAKE_KIGO = typeof(UdtMstUchiwakeKigo);
    }
}
