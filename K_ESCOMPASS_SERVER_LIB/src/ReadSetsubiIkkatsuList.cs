using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 設備一括取得 定数定義クラス
    /// </summary>
    public static class ReadSetsubiIkkatsuList
    {
        /// <summary>
        /// 物件番号型
        /// </summary>
        public const string PRM_BUKKEN_NO_INT = "BUKKEN_NO";

        /// <summary>
        /// 設備一括型
        /// </summary>
        public static readonly Type TYPE_SETSUBI_IKATSU_B = typeof(UdtSetsubiIkatsuB);
    }
}
