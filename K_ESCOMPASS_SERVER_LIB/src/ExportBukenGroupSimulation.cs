using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 建物グループ別取得 出力定数定義クラス
    /// </summary>
    public static class ExportBukenGroupSimulation
    {
        /// <summary>
        /// 物件抽出条件型
        /// </summary>
        public const string PRM_BUKEN_CHUSHUTSU_JOKEN_TYPE = nameof(UdtIOProjectBukenInf);

        /// <summary>
        /// 物件抽出条件型
        /// </summary>
        public static readonly Type TYPE_BUKEN_CHUSHUTSU_JOKEN = typeof(UdtIOProjectBukenInf);

        /// <summary>
        /// 出力型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtGroupSimulationPrm);
    }
}
