using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 比較対象内訳明細（全部）一覧取得
    /// </summary>
    public static class ReadHikakuUchiwakeMeisaiAll
    {
        /// <summary>
        /// 比較対象物件№（INT）
        /// </summary>
        public const string PRM_HIKAKU_BUKEN_NO = "BUKEN_NO";

        /// <summary>
        /// 比較対象物件区分（INT）
        /// </summary>
        public const string PRM_HIKAKU_BUKEN_KBN = "MOTO_TEI_KBN";

        /// <summary>
        /// 比較対象内訳明細（全部）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadMeisaiHikaku);
    }
}
