/*
 * Parameter names and types for a search: three names each paired with the same UdtSearchBukenPrm
 * type, plus project number, mode and search-flag names, and UdtIOProjectBukenInf as the result
 * type.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 物件一覧検索(外部分析比較)
    /// </summary>
    public static class SearchProjectBukenListLiteGaiyoBunsekiHikaku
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
        /// Unlike the three UdtSearchBukenPrm names above, these three carry no paired Type field,
        /// and SearchProjectBukenListGaiyoBunsekiHikaku has none of them.
        /// </summary>
        public const string PRM_PROJECT_NO = "PROJECT_NO";
        public const string MODE = "MODE";
        /// <summary>
        /// Only the names of these three are fixed here; the value types they carry are not
        /// declared in this class.
        /// </summary>
        public const string IS_SEARCH = "IS_SEARCH";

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
