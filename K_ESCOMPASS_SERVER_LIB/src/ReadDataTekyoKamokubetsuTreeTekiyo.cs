using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_KHN_DataTekyo_Kamokubetsu_TreeTekiyo
    /// </summary>
    public static class ReadDataTekyoKamokubetsuTreeTekiyo
    {
        /// <summary>
        /// 物件NO
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 元締区分リスト
        /// </summary>
        public const string PRM_MOTOTEI_KBN_LIST = "UdtHanyoNameRet";

        /// <summary>
        /// 印刷取得データーリスト
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtDatateikyoUchiwakeTekiyoRet);
    }
}
