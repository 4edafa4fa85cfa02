/*
 * Static constants for a key-based read: key parameter name, its type UdtKeyMeisaiInfPrm, and
 * UdtIOMeisaiTekiyo as the result type.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 明細摘要コンポーネント用パラメータクラス
    /// </summary>
    public static class ReadMeisaiTekiyoListByKey
    {
        public const string PRM_KEY_MEISAI_INF_TYPE = "UdtKeyMeisaiInfPrm";
        public static readonly Type TYPE_KEY_MEISAI_INF = typeof(UdtKeyMeisaiInfPrm);
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiTekiyo);
    }
}
