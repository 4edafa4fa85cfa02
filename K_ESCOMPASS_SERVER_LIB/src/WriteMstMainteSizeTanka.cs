/*
 * Holds the SEDAI_NO parameter name and two structured parameters, a UdtMstSizeTanka list and
 * UdtMeishoTekiyoPrm entries, each given by a name string and a Type field.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteSizeTanka
    {
        public const String PRM_SEDAI_NO_INT = "SEDAI_NO";
        public const String PRM_MST_SIZE_TANKA_LIST_TYPE = "UdtMstSizeTanka";
        public const String PRM_MST_MEISHO_TEKIYO_KYE_TYPE = "UdtMeishoTekiyoPrm";

        public static readonly Type TYPE_MST_MEISHO_TEKIYO_KYE_LIST = typeof(UdtMeishoTekiyoPrm);
        public static readonly Type TYPE_MST_SIZE_TANKA_LIST = typeof(UdtMstSizeTanka);
    }
}
