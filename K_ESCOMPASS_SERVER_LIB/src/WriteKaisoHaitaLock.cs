using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 解総（LOCK）
    /// </summary>
    public static class WriteKaisoHaitaLock
    {
        /// <summary>
        /// KEY情報（UDT：内訳情報KEY型）
        /// </summary>
        public const string PRM_KEY_BUKEN_UCHIWAKE_TYPE = nameof(UdtKeyBukenUchiwakePrm);

        /// <summary>
        /// パネル数（INT:内訳DETAIL登録件数）
        /// </summary>
        public const string PRM_PANEL_COUNT_INT = "PANEL_COUNT";

        /// <summary>
        /// 旧内訳番号（BIGINT）
        /// 旧内訳番号
        /// </summary>
        public const string PRM_OLD_UCHIWAKE_NO = "OLD_UCHIWAKE_NO";


        /// <summary>
        /// KEY情報（UDT：内訳情報KEY型）
        /// </summary>
        public static readonly Type TYPE_KEY_BUKEN_UCHIWAKE = typeof(UdtKeyBukenUchiwakePrm);

        /// <summary>
        /// 排他判定（UDT：ロック結果型）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtUchiwakeHaitaRet);
    }
}
