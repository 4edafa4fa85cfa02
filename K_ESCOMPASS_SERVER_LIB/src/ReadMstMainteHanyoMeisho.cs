/*
 * Defines two classes whose OUTPUT_TYPE fields hold the same Type, UdtMstHanyoMeisho, so list and
 * detail reads share one record type; neither defines a parameter name.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteHanyoMeishoList
    {
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHanyoMeisho);
    }

    public static class ReadMstMainteHanyoMeishoDetailList
    {
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHanyoMeisho);
    }
}
