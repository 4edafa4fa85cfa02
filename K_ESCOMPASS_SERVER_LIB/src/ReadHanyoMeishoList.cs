using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 内訳共通マスタ一覧取得
    /// </summary>
    public static class ReadHanyoMeishoList
    {
        /// <summary>
        /// カテゴリー番号リスト（UDT）
        /// </summary>
        public const string PRM_CATEGORY_NO_LIST_TYPE = "CATEGORY_NO_LIST";

        /// <summary>
        /// オプションCD（INT）
        /// </summary>
        public const string PRM_OPTION_CD_INT = "OPTION_CD";

        /// <summary>
        /// カテゴリー番号リスト（UDT）
        /// </summary>
        public static readonly Type TYPE_CATEGORY_NO_LIST = typeof(UdtHanyoNamePrm);

        /// <summary>
        /// 内訳共通マスタ一覧（UDT）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtHanyoNameRet);
    }
}
