/*
 * Holds two parameter names whose values are class names, the Types of those two classes, and a
 * result Type of UdtDeleteCountRet, the same result Type as DeleteCommentP.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class DeleteSuryoZeroIkatsu
    {
        #region パラメータ名称
        public const string PRM_KEY_BUKEN_UCHIMEI_TYPE = "UdtKeyBukenUchiwakeMeisaiPrm";
        /// <summary>
        /// The constant says MOTOTEI_KBN_LIST, but the value is the class name UdtHanyoNameRet,
        /// equal to TYPE_PRM_MOTOTEI_KBN_LIST.Name.
        /// </summary>
        public const string PRM_MOTOTEI_KBN_LIST = "UdtHanyoNameRet";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtKeyBukenUchiwakeMeisaiPrm)
        /// </summary>
        public static readonly Type TYPE_KEY_BUKEN_UCHIMEI = typeof(UdtKeyBukenUchiwakeMeisaiPrm);
        /// <summary>
        /// パラメータタイプ(UdtHanyoNameRet)
        /// </summary>
        public static readonly Type TYPE_PRM_MOTOTEI_KBN_LIST = typeof(UdtHanyoNameRet);
        /// <summary>
        /// 戻り値のタイプ(UdtDeleteCountRet)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtDeleteCountRet);
        #endregion
    }
}
