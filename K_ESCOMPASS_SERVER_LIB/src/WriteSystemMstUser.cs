/*
 * Holds the name and Type of the one structured parameter, a UdtMstUser list, for
 * WriteSystemMstUser.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteSystemMstUser
    {
        public const String PRM_MST_USER_LIST_TYPE = "UdtMstUser";

        public static readonly Type TYPE_MST_USER_LIST = typeof(UdtMstUser);
    }
}
