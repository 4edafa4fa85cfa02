using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// グループシミュレーション用のパラメータクラス
    /// </summary>
    public static class WriteGroupSimulation
    {

        /// <summary>
        /// グループシミュレーション用パラメータのパラメータ
        /// </summary>
        public const string PRM_MODE_INT = "MODE";

        /// <summary>
        /// グループシミュレーション用パラメータのパラメータ
        /// </summary>
        public const string PRM_TARGERT_INT = "TARGET";

        /// <summary>
        /// グループシミュレーション用パラメータのパラメータ
        /// </summary>
        public const string PRM_IN_MOTO_TEI_KBN_INT = "IN_MOTO_TEI_KBN";

        /// <summary>
        /// グループシミュレーション用パラメータのパラメータ
        /// </summary>
        public const string PRM_OUT_MOTO_TEI_KBN_INT = "OUT_MOTO_TEI_KBN";	

        /// <summary>
        /// グループシミュレーション用パラメータのパラメータ
        /// </summary>
        public const string PRM_GROUP_SIMULATION_TYPE = "UdtGroupSimulation"; 

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type TYPE_GROUP_SIMULATION = typeof(UdtGroupSimulation);


    }
}
