using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_KHN_Simulation_Write
    /// </summary>
    public static class WriteSimulationNew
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
        /// 明細インフォメーション(明細評価用)
        /// </summary>
        public const string PRM_MEISAI_INF_YUKO = "UdtIOMeisaiInfYuko";

        /// <summary>
        /// 設備仕様シミュレーション情報
        /// </summary>
        public const string PRM_SETSUBI_SIMULATION_INF = "UdtSetsubiSimulationInf";

        /// <summary>
        /// 意匠欄なし色色
        /// </summary>
        public const string PRM_ISHIKI_NASHI_COLOR = "IshikiNashiColor";

        /// <summary>
        /// 意匠内訳項目
        /// </summary>
        public const string PRM_UDTREADISSHIKIUWAGAKILISTRET = "UdtReadIsshikiUwagakiListRet";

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

        /// <summary>
        /// 型 意匠内訳項目
        /// </summary>
        public static readonly Type TYPE_UDTREADISSHIKIUWAGAKILISTRET = typeof(UdtReadIsshikiUwagakiListRet);
    }
}
