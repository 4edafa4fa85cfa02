using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 内訳概総設備一括取得
    /// </summary>
    public static class ReadSetsubiIkatsuList
    {
        /// <summary>
        /// 物件№（INT）
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 設備一括リスト（UDT：設備一括Bリスト型）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtSetsubiIkatsuB);
    }
}
