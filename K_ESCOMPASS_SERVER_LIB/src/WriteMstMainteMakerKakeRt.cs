/*
 * Holds the SEDAI_NO parameter name and two structured parameters, a UdtMstMakerKakeRt list and
 * UdtMeishoTekiyoPrm entries, each given by a name string and a Type field.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteMakerKakeRt
    {
        public const String PRM_SEDAI_NO_INT = "SEDAI_NO";
        public const String PRM_MST_MAKER_KAKE_RT_LIST_TYPE = "UdtMstMakerKakeRt";
        public const String PRM_MST_MEISHO_TEKIYO_KYE_TYPE = "UdtMeishoTekiyoPrm";

        public static readonly Type TYPE_MST_MEISHO_TEKIYO_KYE_LIST = typeof(UdtMeishoTekiyoPrm);
        public static readonly Type TYPE_MST_MAKER_KAKE_RT_LIST = typeof(UdtMstMakerKakeRt);
    }
}
