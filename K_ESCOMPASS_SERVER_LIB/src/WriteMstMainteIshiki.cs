/*
 * Names SEDAI_NO and two class-name parameters and gives a Type for each of those classes, so
 * TYPE_MST_MEISHO_TEKIYO_KYE_LIST.Name equals PRM_MST_MEISHO_TEKIYO_KYE_TYPE and
 * TYPE_MST_MST_ISHIKI_LIST.Name equals PRM_MST_ISHIKI_LIST_TYPE.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteIshiki
    {
        #region パラメータ名称
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        /// <summary>
        /// UdtMstIshiki is also ReadMstMainteIshikiList's result Type.
        /// </summary>
        public const string PRM_MST_ISHIKI_LIST_TYPE = "UdtMstIshiki";
        public const string PRM_MST_MEISHO_TEKIYO_KYE_TYPE = "UdtMeishoTekiyoPrm";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtMeishoTekiyoPrm)
        /// </summary>
        public static readonly Type TYPE_MST_MEISHO_TEKIYO_KYE_LIST = typeof(UdtMeishoTekiyoPrm);
        /// <summary>
        /// パラメータタイプ(UdtMstIshiki)
        /// </summary>
        public static readonly Type TYPE_MST_MST_ISHIKI_LIST = typeof(UdtMstIshiki);
        #endregion
    }
}
