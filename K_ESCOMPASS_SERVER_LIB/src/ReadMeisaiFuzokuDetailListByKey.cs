/*
 * Gives the same key parameter name and type as ReadMeisaiDetailListByKey, but
 * UdtMeisaiFuzokuDetail as the result type.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///  明細付属情報取得用パラメータクラス
    /// </summary>
    public static class ReadMeisaiFuzokuDetailListByKey
    {
       
        public const string PRM_KEY_MEISAI_INF_TYPE = "UdtKeyMeisaiInfPrm";
        public static readonly Type TYPE_KEY_MEISAI_INF = typeof(UdtKeyMeisaiInfPrm);
        /// <summary>
        /// Only this member differs from the other key-based read classes.
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMeisaiFuzokuDetail);
    }
}
