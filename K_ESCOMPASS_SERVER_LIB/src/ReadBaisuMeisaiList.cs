using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 倍数明細一覧取得
    /// </summary>
    public static class ReadBaisuMeisaiList
    {
        /// <summary>
        /// 物件№（INT）
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 元ﾃｲ区分（INT）
        /// </summary>
        public const string PRM_MOTO_TEI_KBN_FIRST_INT = "MOTO_TEI_KBN_FIRST";

        /// <summary>
        /// 元ﾃｲ区分（INT）
        /// </summary>
        public const string PRM_MOTO_TEI_KBN_SECOND_INT = "MOTO_TEI_KBN_SECOND";

        /// <summary>
        /// 倍数明細（UDT：倍数明細リスト型）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtBaisuMeisaiList);
    }
}
