using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 総括等備考登録のパラメータクラス
    /// </summary>
    public class WriteSokatsuTouArari
    {
        /// <summary>
        /// 物件番号
        /// </summary>
        public const string PRM_BUKEN_INT = "BUKEN_NO";

        /// <summary>
        /// 等別荒利フラグ
        /// </summary>
        public const string PRM_TOBETSU_ARARI_FLG_INT = "TOBETSU_ARARI_FLG";

        /// <summary>
        /// 総括等NO
        /// </summary>
        public const string PRM_SOKATSU_TOU_NO_INT = "SOKATSU_TOU_NO";

        /// <summary>
        /// 総括等内訳Dataクラスのパラメータ名
        /// </summary>
        public const string PRM_SOKATSU_TOU_UCHIWAKE_TYPE = "UdtSokatsuTouUchiwake";

        /// <summary>
        /// 総括等内訳Dataクラスのパラメータのタイプ
        /// </summary>
        public static readonly Type TYPE_SOKATSU_TOU_UCHIWAKE_PRM = typeof(UdtSokatsuTouUchiwake);
    }
}
