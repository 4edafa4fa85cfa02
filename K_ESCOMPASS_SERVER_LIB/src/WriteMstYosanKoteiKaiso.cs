/*
 * Holds the name and Type of the one structured parameter, UdtMstYosanKoteiKaiso, for
 * WriteMstYosanKoteiKaiso.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstYosanKoteiKaiso
    {
        public const String PRM_UDT_MST_YOSAN_KOTEI_KAISO = "UdtMstYosanKoteiKaiso";

        public static readonly Type TYPE_UDT_MST_YOSAN_KOTEI_KAISO = typeof(UdtMstYosanKoteiKaiso);
    }
}
