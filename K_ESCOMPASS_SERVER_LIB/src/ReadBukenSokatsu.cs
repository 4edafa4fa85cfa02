using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 物件情報総括データ取得用のパラメータクラス
    /// </summary>
    public class ReadBukenSokatsu
    {
        /// <summary>
        /// 物件番号
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtSokatsuHeiUchiKg);
    }
}
