using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 業者別内訳明細倍数取得
    /// </summary>
    public static class ReadGyoushabetsuUchiwakeMeisaiBaisu
    {
        /// <summary>
        /// 物件№（INT）
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 内訳番号（BIGINT）
        /// </summary>
        public const string PRM_UCHIWAKE_NO_BIGINT = "UCHIWAKE_NO";

        /// <summary>
        /// 明細№（BIGINT）
        /// </summary>
        public const string PRM_MEISAI_NO_BIGINT = "MEISAI_NO";

        /// <summary>
        /// 業者別内訳明細倍数（UDT：内訳明細倍数型）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtUchiwakeMeisaiBaisu);
    }
}
