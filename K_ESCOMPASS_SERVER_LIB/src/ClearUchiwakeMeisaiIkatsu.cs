/*
 * Holds six parameter names, one equal to a class name and five plain ones, plus the Type of that
 * named class.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ClearUchiwakeMeisaiIkatsu
    {
        #region パラメータ名称
        /// <summary>
        /// Equals TYPE_KEY_BUKEN_UCHIMEI.Name; CopyMotoTei, DeleteSuryoZeroIkatsu and
        /// WriteMeisaiToMstKenTankaInf declare this same string and Type pair.
        /// </summary>
        public const string PRM_KEY_BUKEN_UCHIMEI_TYPE = "UdtKeyBukenUchiwakeMeisaiPrm";
        public const string PRM_MOTO_TEI_KBN_INT = "MOTO_TEI_KBN";
        public const string PRM_SURYO_FLG_BIT = "SURYO_FLG";
        public const string PRM_TANI_FLG_BIT = "TANI_FLG";
        public const string PRM_TANKA_FLG_BIT = "TANKA_FLG";
        public const string PRM_BIKO_FLG_BIT = "BIKO_FLG";
        #endregion

        #region パラメータタイプ

        /// <summary>
        /// パラメータタイプ(UdtKeyBukenUchiwakeMeisaiPrm)
        /// </summary>
        public static readonly Type TYPE_KEY_BUKEN_UCHIMEI = typeof(UdtKeyBukenUchiwakeMeisaiPrm);
        #endregion
    }
}
