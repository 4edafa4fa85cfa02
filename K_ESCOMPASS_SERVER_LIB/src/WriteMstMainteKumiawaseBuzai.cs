/*
 * Holds two structured parameters, a UdtMstKumiawaseBuzai list and UdtMeishoTekiyoPrm entries,
 * each by name and by Type; no BUKEN_NO or SEDAI_NO is declared.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteKumiawaseBuzai
    {
        public const String PRM_MST_KUMIAWASE_BUZAI_LIST_TYPE = "UdtMstKumiawaseBuzai";
        public const String PRM_MST_MEISHO_TEKIYO_KYE_TYPE = "UdtMeishoTekiyoPrm";

        public static readonly Type TYPE_MST_MEISHO_TEKIYO_KYE_LIST = typeof(UdtMeishoTekiyoPrm);
        public static readonly Type TYPE_MST_MST_KUMIAWASE_BUZAI_LIST = typeof(UdtMstKumiawaseBuzai);
    }
}
