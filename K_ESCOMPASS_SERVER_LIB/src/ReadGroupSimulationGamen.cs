using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// グループシミュレーション用のパラメータクラス
    /// </summary>
    public static class ReadGroupSimulationGamen
    {

        /// <summary>
        /// グループシミュレーション用パラメータのパラメータ
        /// </summary>
        public const string PRM_MODE_INT = "MODE";

        /// <summary>
        /// グループシミュレーション用パラメータのパラメータ
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// グループシミュレーション用パラメータのパラメータ
        /// </summary>
        public const string PRM_UCHIWAKE_NO_BIGINT = "UCHIWAKE_NO";

        /// <summary>
        /// グループシミュレーション用パラメータのパラメータ
        /// </summary>
        public const string PRM_MEISAI_NO_BIGINT = "MEISAI_NO";

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtGroupSimulation);


    }
}
