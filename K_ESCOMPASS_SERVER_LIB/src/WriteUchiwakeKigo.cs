/*
 * Holds the BUKEN_NO parameter name and the structured UdtMstUchiwakeKigo parameter, by name and
 * by Type, for WriteUchiwakeKigo.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteUchiwakeKigo
    {
        public const String PRM_BUKEN_NO_INT = "BUKEN_NO";
        public const String PRM_MST_UCHIWAKE_KIGO = "UdtMstUchiwakeKigo";

        public static readonly Type TYPE_MST_UCHIWAKE_KIGO = typeof(UdtMstUchiwakeKigo);
    }
}
