using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_SMP_Setsubi_Genkashukei_T_Write
    /// </summary>
    public static class WriteSetsubiGenkashukeiT
    {
        /// <summary>
        /// 物件No
        /// </summary>
        public const string PRM_BUKKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 本体仕入設備工種区分
        /// </summary>
        public const string PRM_IN_MOTO_TEI_KBN_INT = "IN_MOTO_TEI_KBN";

        /// <summary>
        /// 本体仕入設備工種区分
        /// </summary>
        public const string PRM_OUT_MOTO_TEI_KBN_INT = "OUT_MOTO_TEI_KBN";

        /// <summary>
        /// 集計キー１
        /// </summary>
        public const string PRM_SHUKEIKEY1 = "SHUKEIKEY1";

        /// <summary>
        /// 原価見積集計設備物件原価１
        /// </summary>
        public const string PRM_GENKA_SHUKEI = "UdtIOSimulationGenkashukeiT";

        /// <summary>
        /// 型　原価見積集計設備物件
        /// </summary>
        public static readonly Type TYPE_SIM_GENKA_T = typeof(UdtIOSimulationGenkashukeiT);
    }
}
