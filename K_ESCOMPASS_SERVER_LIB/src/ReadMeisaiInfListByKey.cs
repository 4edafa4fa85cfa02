/*
 * Holds one structured key parameter name, spelled like its type UdtKeyMeisaiInfPrm, together with
 * that type and the output type UdtIOMeisaiInf.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMeisaiInfListByKey
    {
        public const String PRM_KEY_MEISAI_INF_TYPE = "UdtKeyMeisaiInfPrm";

        public static readonly Type TYPE_KEY_MEISAI_INF = typeof(UdtKeyMeisaiInfPrm);
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiInf);
    }
}
