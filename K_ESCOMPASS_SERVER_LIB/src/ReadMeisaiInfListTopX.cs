using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 明細情報一覧取得_先頭・件数取得
    /// </summary>
    public static class ReadMeisaiInfListTopX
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
        /// 明細番号（BIGINT）
        /// </summary>
        public const string PRM_MEISAI_NO_BIGINT = "MEISAI_NO";

        /// <summary>
        /// 解総区分（INT）
        /// </summary>
        public const string PRM_KAISO_KBN_INT = "KAISO_KBN";

        /// <summary>
        /// 取得件数（INT）
        /// </summary>
        public const string PRM_TOP_INT = "TOP";

        /// <summary>
        /// 明細情報（UDT：明細情報I/O型）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOMeisaiInf);
    }
}
