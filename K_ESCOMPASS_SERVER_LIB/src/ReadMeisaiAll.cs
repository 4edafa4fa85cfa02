using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 内訳明細一覧（全部）取得
    /// </summary>
    public static class ReadMeisaiAll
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
        /// 内訳明細一覧（全部）（UDT：内訳明細一覧（全部）型）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadMeisaiAll);
    }
}
