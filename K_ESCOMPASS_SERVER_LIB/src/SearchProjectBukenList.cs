using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_SearchProjectBukenList
    /// </summary>
    public static class SearchProjectBukenList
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
        /// Each result row is read as UdtIOProjectBukenInf. All three search parameters above share
        /// the single record type UdtSearchBukenPrm, even though each is sent under a different
        /// table type name.
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOProjectBukenInf);
    }
}
