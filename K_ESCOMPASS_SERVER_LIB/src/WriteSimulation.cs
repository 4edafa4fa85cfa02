using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_KHN_Meisai_Detail_Write_Log
    /// </summary>
    public static class WriteSimulation
    {
        /// <summary>
        /// 明細ディテール(明細評価用)
        /// </summary>
        public const string PRM_MEISAI_DETAIL_YUKO = "UdtIOMeisaiDetailYuko";

        /// <summary>
        /// 内訳情報 経過措置項目及び原価直接入力
        /// </summary>
        public const string PRM_UCHIWAKE_KEIHI_INF = "UdtUchiwakeKeihiInf";

        /// <summary>
        /// 工費明細
        /// </summary>
        public const string PRM_KOHI_DETAIL = "UdtKohiDetail";

        /// <summary>
        /// 意匠詳細
        /// </summary>
        public const string PRM_ISHIKI_DETAIL = "UdtIshikiDetail";

        /// <summary>
        /// 型 明細ディテール(明細評価用)
        /// </summary>
        public static readonly Type TYPE_MEISAI_DETAIL_YUKO = typeof(UdtIOMeisaiDetailYuko);

        /// <summary>
        /// 型 内訳情報 経過措置項目及び原価直接入力
        /// </summary>
        public static readonly Type TYPE_UCHIWAKE_KEIHI_INF = typeof(UdtUchiwakeKeihiInf);

        /// <summary>
        /// 型 工費明細
        /// </summary>
        public static readonly Type TYPE_KOHI_DETAIL = typeof(UdtKohiDetail);

        /// <summary>
        /// 型 意匠詳細
        /// </summary>
        public static readonly Type TYPE_ISHIKI_DETAIL = typeof(UdtIshikiDetail);
    }
}
