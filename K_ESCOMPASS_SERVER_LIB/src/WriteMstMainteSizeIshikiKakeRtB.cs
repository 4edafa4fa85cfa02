/*
 * Holds three parameter names, BUKEN_NO, UdtMstSizeIshikiKakeRtB and UdtMeishoTekiyoPrm, for
 * WriteMstMainteSizeIshikiKakeRtB, with a Type field only for UdtMeishoTekiyoPrm.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteSizeIshikiKakeRtB
    {
        public const String PRM_BUKEN_NO_INT = "BUKEN_NO";
        public const String PRM_MST_SIZE_ISHIKI_KAKE_RT_B_LIST_TYPE = "UdtMstSizeIshikiKakeRtB";
        public const String PRM_MST_MEISHO_TEKIYO_KYE_TYPE = "UdtMeishoTekiyoPrm";

        public static readonly Type TYPE_MST_MEISHO_TEKIYO_KYE_LIST = typeof(UdtMeishoTekiyoPrm);
    }
}
