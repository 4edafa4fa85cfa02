/*
 * Holds the name and Type of the one structured parameter, a UdtMstTani list, for
 * WriteSystemMstTani.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteSystemMstTani
    {
        public const String PRM_MST_TANI_LIST_TYPE = "UdtMstTani";

        public static readonly Type TYPE_MST_TANI_LIST = typeof(UdtMstTani);
    }
}
