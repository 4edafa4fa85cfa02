using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	/// <summary>
    /// 総括並列ツリー登録用のパラメータクラス
	/// </summary>
	public class WriteSokatsuHeiretsuTree
	{
        /// <summary>
        /// 総括並列Dataクラスのパラメータ名
        /// </summary>
		public const string PRM_SOKATSU_HEIRETSU_TYPE = "UdtSokatsuHeiretsu";

        /// <summary>
        /// 総括並列Dataクラスのパラメータのタイプ
        /// </summary>
		public static readonly Type TYPE_SOKATSU_HEIRETSU_PRM = typeof(UdtSokatsuHeiretsu);

        /// <summary>
        /// 総括内訳Dataクラスのパラメータ名
        /// </summary>
		public const string PRM_SOKATSU_UCHIWAKE_TYPE = "UdtSokatsuUchiwake";

        /// <summary>
        /// 総括内訳Dataクラスのパラメータのタイプ
        /// </summary>
		public static readonly Type TYPE_SOKATSU_UCHIWAKE_PRM = typeof(UdtSokatsuUchiwake);
	}
}
