/*
 * Two classes with one OUTPUT_TYPE each: UdtMstSedaiKanri for the list and UdtMstSedaiKanriDetail
 * for the detail; no parameter names are defined in either class.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteSedaiKanriList
    {
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstSedaiKanri);
    }

    public static class ReadMstMainteSedaiKanriDetailList
    {
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstSedaiKanriDetail);
    }
}
