/*
 * Holds the name and Type of the one structured parameter, a UdtHanyoBunshoRet list, which is also
 * ReadHanyoBunsho's output type.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteHanyoBunsho
    {
        public const String PRM_HANYO_BUNSHO_LIST_TYPE = "UdtHanyoBunshoRet";

        public static readonly Type TYPE_HANYO_BUNSHO_LIST = typeof(UdtHanyoBunshoRet);
    }
}
