/*
 * Holds three parameter names, SEDAI_NO, UdtMstSizeIshikiKakeRt and UdtMeishoTekiyoPrm, for
 * WriteMstMainteSizeIshikiKakeRt, with a Type field only for UdtMeishoTekiyoPrm.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteSizeIshikiKakeRt
    {
        public const String PRM_SEDAI_NO_INT = "SEDAI_NO";
        public const String PRM_MST_SIZE_ISHIKI_KAKE_RT_LIST_TYPE = "UdtMstSizeIshikiKakeRt";
        public const String PRM_MST_MEISHO_TEKIYO_KYE_TYPE = "UdtMeishoTekiyoPrm";

        public static readonly Type TYPE_MST_MEISHO_TEKIYO_KYE_LIST = typeof(UdtMeishoTekiyoPrm);
    }
}
