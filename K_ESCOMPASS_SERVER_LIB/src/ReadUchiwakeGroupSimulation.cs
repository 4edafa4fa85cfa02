using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_MEIDGROUP_UCHIWAKE_NO
    /// </summary>
    public static class ReadUchiwakeGroupSimulation
    {
        /// <summary>
        /// モード
        /// </summary>
        public const string PRM_MODE_INT = "MODE";

        /// <summary>
        /// 物件NO
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 内訳No
        /// </summary>
        public const string PRM_UCHIWAKE_NO_BIGINT = "UCHIWAKE_NO";

        /// <summary>
        /// 明細No
        /// </summary>
        public const string PRM_MEISAI_NO_BIGINT = "MEISAI_NO";

        /// <summary>
        /// 型 グループシミュレーション
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtGroupSimulation);
    }
}
