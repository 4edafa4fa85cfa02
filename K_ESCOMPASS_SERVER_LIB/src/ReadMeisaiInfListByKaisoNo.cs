/*
 * Holds four input parameter names and the output type UdtIOMeisaiInf for
 * ReadMeisaiInfListByKaisoNo. The _INT and _BIGINT suffixes appear only in the constant names, not
 * in the parameter strings.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMeisaiInfListByKaisoNo
    {
        public const String PRM_BUKEN_NO_INT = "BUKEN_NO";
        public const String PRM_UCHIWAKE_NO_BIGINT = "UCHIWAKE_NO";
        public const String PRM_MEISAI_NO_BIGINT = "MEISAI_NO";
        public const String PRM_KAISO_KBN_INT = "KAISO_KBN";

        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiInf);
    }
}
