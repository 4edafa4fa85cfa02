/*
 * Names one parameter, UdtMeishoTekiyoPrm, and a result Type of UdtMstBuzaiMeisho, the class that
 * WriteMstMainteBuzaiMeisho takes as its parameter Type.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteBuzaiMeishoList
    {
        #region パラメータ名称
        public const string PRM_MST_MEISHO_TEKIYO_KYE_TYPE = "UdtMeishoTekiyoPrm";
        #endregion

        #region 戻り値の型
        /// <summary>
        /// 戻り値の型(UdtMstBuzaiMeisho)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstBuzaiMeisho);
        #endregion
    }
}
