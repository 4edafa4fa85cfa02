using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	/// <summary>
	/// 総括等内訳データ登録
	/// </summary>
	public class WriteSokatsuTouOutputUchiwake
	{
        /// <summary>
        /// 物件番号
		/// </summary>
		public const string PRM_BUKEN_INT = "BUKEN_NO";
        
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
