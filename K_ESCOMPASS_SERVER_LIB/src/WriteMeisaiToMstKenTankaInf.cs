/*
 * Names SEDAI_NO plus two parameters whose values are class names, with a Type field for each of
 * those classes.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMeisaiToMstKenTankaInf
    {
        #region パラメータ名称
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        /// <summary>
        /// Same string as in ClearUchiwakeMeisaiIkatsu, CopyMotoTei and DeleteSuryoZeroIkatsu; all
        /// four classes also carry typeof(UdtKeyBukenUchiwakeMeisaiPrm).
        /// </summary>
        public const string PRM_KEY_BUKEN_UCHIMEI_TYPE = "UdtKeyBukenUchiwakeMeisaiPrm";
        public const string PRM_SAIYO_TANKA_KBN_TYPE = "UdtSaiyoTankaKbnPrm";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtKeyBukenUchiwakeMeisaiPrm)
        /// </summary>
        public static readonly Type TYPE_KEY_BUKEN_UCHIMEI = typeof(UdtKeyBukenUchiwakeMeisaiPrm);
        /// <summary>
        /// パラメータタイプ(UdtSaiyoTankaKbnPrm)
        /// </summary>
        public static readonly Type TYPE_SAIYO_TANKA_KBN = typeof(UdtSaiyoTankaKbnPrm);
        #endregion
    }
}
