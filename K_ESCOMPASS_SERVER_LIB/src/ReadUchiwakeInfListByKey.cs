/*
 * Holds one structured key parameter name, spelled like its type UdtKeyBukenUchiwakePrm, that
 * type, and the output type UdtIOUchiwakeInf.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadUchiwakeInfListByKey
    {
        public const String PRM_KEY_BUKEN_UCHIWAKE_TYPE = "UdtKeyBukenUchiwakePrm";

        public static readonly Type TYPE_KEY_BUKEN_UCHIWAKE = typeof(UdtKeyBukenUchiwakePrm);
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOUchiwakeInf);
    }
}
