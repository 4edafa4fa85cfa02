/*
 * Holds the name and Type of the one structured parameter for WriteMstYosanKomoku; its Type field
 * holds UdtMstYosanKomoku.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstYosanKomoku
    {
        public const String PRM_UDT_MST_YOSAN_KOMOKU = "UdtMstYosanKomoku";

        public static readonly Type TYPE_UDT_MST_YOSAN_KOTEI_KAISO = typeof(UdtMstYosanKomoku);
    }
}
