/*
 * Holds the BUKEN_NO parameter name and two structured parameters, a UdtMstDannetsuTosoB list and
 * UdtMeishoTekiyoPrm entries, each given by a name string and a Type field.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteDannetsuTosoB
    {
        public const String PRM_BUKEN_NO_INT = "BUKEN_NO";
        public const String PRM_MST_DANNETSU_TOSO_B_LIST_TYPE = "UdtMstDannetsuTosoB";
        public const String PRM_MST_MEISHO_TEKIYO_KYE_TYPE = "UdtMeishoTekiyoPrm";

        public static readonly Type TYPE_MST_MEISHO_TEKIYO_B_KYE_LIST = typeof(UdtMeishoTekiyoPrm);
        public static readonly Type TYPE_MST_MST_DANNETSU_TOSO_B_LIST = typeof(UdtMstDannetsuTosoB);
    }
}
