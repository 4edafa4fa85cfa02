/*
 * Holds the name and Type of the one structured parameter, UdtMstYosanKamokuHenkan, for
 * WriteMstYosanKamokuHenkan.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstYosanKamokuHenkan
    {
        public const String PRM_UDT_MST_YOSAN_KAMOKU_HENKAN = "UdtMstYosanKamokuHenkan";

        public static readonly Type TYPE_UDT_MST_YOSAN_KAMOKU_HENKAN = typeof(UdtMstYosanKamokuHenkan);
    }
}
