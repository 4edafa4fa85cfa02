using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_SearchProjectBukenList_Lite
    /// </summary>
    public static class SearchProjectBukenListLite
    {

        /// <summary>
        /// パラメーターに自社条件
        /// </summary>
        public const string PRM_SEARCH_BUKEN_JITAN_TYPE = "UdtSearchBukenPrm_Tanto";

        /// <summary>
        /// パラメーターに絞込み条件
        /// </summary>
        public const string PRM_SEARCH_BUKEN_NARROW_TYPE = "UdtSearchBukenPrm_Shibori";

        /// <summary>
        /// パラメーターに検索条件
        /// </summary>
        public const string PRM_SEARCH_BUKEN_SEARCH_TYPE = "UdtSearchBukenPrm_Kensaku";

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        public const string PRM_PROJECT_NO = "PROJECT_NO";

        /// <summary>
        /// 検索モード
        /// </summary>
        public const string MODE = "MODE";

        /// <summary>
        /// 検索有無
        /// </summary>
        public const string IS_SEARCH = "IS_SEARCH";

        /// <summary>
        /// 【Option】帳票区分コード
        /// </summary>
        public const string OPTION_CD = "OPTION_CD";

        /// <summary>
        /// 支店コード
        /// </summary>
        public const string SHITEN_CD = "SHITEN_CD";

        /// <summary>
        /// 型 自社条件
        /// </summary>
        public static readonly Type TYPE_SEARCH_BUKEN_JITAN = typeof(UdtSearchBukenPrm);

        /// <summary>
        /// 型 絞込み条件
        /// </summary>
        public static readonly Type TYPE_SEARCH_BUKEN_NARROW = typeof(UdtSearchBukenPrm);

        /// <summary>
        /// 型 検索条件
        /// </summary>
        public static readonly Type TYPE_SEARCH_BUKEN_SEARCH = typeof(UdtSearchBukenPrm);
        /// <summary>
        /// Rows come back as UdtIOProjectBukenInf, as in SearchProjectBukenList. This variant adds
        /// the PROJECT_NO, MODE and IS_SEARCH parameters. The three search tables still share the
        /// record type UdtSearchBukenPrm.
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOProjectBukenInf);
    }
}
