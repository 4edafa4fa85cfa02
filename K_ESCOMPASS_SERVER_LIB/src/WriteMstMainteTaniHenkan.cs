/*
 * Pairs the string "UdtMstTaniHenkan" with the Type of that simple name, the same Type
 * ReadMstMainteTaniHenkanList exposes.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteTaniHenkan
    {
        /// <summary> PRM_MST_TANI_HENKAN_LIST_TYPE </summary>
        public const string PRM_MST_TANI_HENKAN_LIST_TYPE = "UdtMstTaniHenkan";
        /// <summary> TYPE_MST_TANI_HENKAN_LIST </summary>
        public static readonly Type TYPE_MST_TANI_HENKAN_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstTaniHenkan);
    }
}
