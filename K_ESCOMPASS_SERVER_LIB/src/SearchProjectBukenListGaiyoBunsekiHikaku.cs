using System.Data.SqlTypes;
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 物件一覧検索用パラメータクラス
    /// </summary>
    public static class SearchProjectBukenListGaiyoBunsekiHikaku
    {
        /// <summary>
        /// ログイン者が担当の物件
        /// </summary>
        public const string PRM_SEARCH_BUKEN_JITAN_TYPE = "UdtSearchBukenPrm_Tanto";

        /// <summary>
        /// 絞り込みの選択項目
        /// </summary>
        public const string PRM_SEARCH_BUKEN_NARROW_TYPE = "UdtSearchBukenPrm_Shibori";

        /// <summary>
        /// 検索項目
        /// </summary>
        public const string PRM_SEARCH_BUKEN_SEARCH_TYPE = "UdtSearchBukenPrm_Kensaku";

        /// <summary>
        /// ログイン者が担当の物件
        /// </summary>
        public static readonly Type TYPE_SEARCH_BUKEN_JITAN = typeof(UdtSearchBukenPrm);

        /// <summary>
        /// 絞り込みの選択項目
        /// </summary>
        public static readonly Type TYPE_SEARCH_BUKEN_NARROW = typeof(UdtSearchBukenPrm);

        /// <summary>
        /// 検索項目
        /// </summary>
        public static readonly Type TYPE_SEARCH_BUKEN_SEARCH = typeof(UdtSearchBukenPrm);

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOProjectBukenInf);
    }
}
