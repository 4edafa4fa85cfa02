/*
 * Supplies one key parameter name, its type and UdtIOMeisaiDetailWithPath as the result type, all
 * static.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 明細データ取得用のパラメータクラス
    /// </summary>
    public static class ReadMeisaiDetailListByKey
    {
        /// <summary>
        /// Same text as the type name held in TYPE_KEY_MEISAI_INF.
        /// </summary>
        public const string PRM_KEY_MEISAI_INF_TYPE = "UdtKeyMeisaiInfPrm";
        public static readonly Type TYPE_KEY_MEISAI_INF = typeof(UdtKeyMeisaiInfPrm);
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiDetailWithPath);
    }
}
