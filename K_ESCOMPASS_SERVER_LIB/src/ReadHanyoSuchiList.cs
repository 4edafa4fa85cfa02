using System;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 汎用数値リストを取得するパラメータクラス
    /// </summary>
    public static class ReadHanyoSuchiList
    {
        /// <summary>
        /// 汎用数値DataクラスのP名
        /// </summary>
        public const string PRM_CATEGORY_NO_LIST_TYPE = "CATEGORY_NO_LIST";

        /// <summary>
        /// 汎用数値DataクラスのPのタイプ
        /// </summary>
        public static readonly Type TYPE_CATEGORY_NO_LIST = typeof(UdtHanyoSuchiPrm);

        /// <summary>
        /// 返却値のタイプ
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtHanyoSuchiRet);
    }
}
