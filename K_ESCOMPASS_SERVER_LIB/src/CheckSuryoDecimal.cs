using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 数量小数点有チェック（明細用）
    /// </summary>
    public static class CheckSuryoDecimal
    {
        /// <summary>
        /// 明細KEY情報（UDT：内訳明細情報KEY型）
        /// </summary>
        public const string PRM_UCHI_MEI_KEY_PRM = "UdtKeyBukenUchiwakeMeisaiPrm";

        /// <summary>
        /// 入力元ﾃｲ区分（INT）
        /// </summary>
        public const string PRM_INPUT_MOTOTEI_KBN_INT = "INPUT_MOTOTEI_KBN";

        /// <summary>
        /// 数量小数点有チェック（UDT：明細明細I/O型）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiDetail);
    }
}
