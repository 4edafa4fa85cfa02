/*
 * Holds the BUNSHO_SHUBETSU_KBN input parameter name and output type UdtHanyoBunshoRet; the _INT
 * suffix is only in the constant's name.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadHanyoBunsho
    {
        public const String PRM_BUNSHO_SHUBETSU_KBN_INT = "BUNSHO_SHUBETSU_KBN";

        public static readonly Type OUTPUT_TYPE = typeof(UdtHanyoBunshoRet);
    }
}
