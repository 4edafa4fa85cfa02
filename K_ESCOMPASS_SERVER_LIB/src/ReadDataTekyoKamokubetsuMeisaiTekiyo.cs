using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_KHN_DataTekyo_Kamokubetsu_MeisaiTekiyo
    /// </summary>
    public static class ReadDataTekyoKamokubetsuMeisaiTekiyo
    {
        /// <summary>
        /// 物件NO
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 種目コード
        /// </summary>
        public const string PRM_SHUMOKU_CD_CHAR = "SHUMOKU_CD";

        /// <summary>
        /// 科目コード
        /// </summary>
        public const string PRM_KAMOKU_CD_CHAR = "KAMOKU_CD";

        /// <summary>
        /// 元締区分リスト
        /// </summary>
        public const string PRM_MOTOTEI_KBN_LIST = "UdtHanyoNameRet";

        /// <summary>
        /// 印刷取得データーリスト
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtDatateikyoMeisaiTekiyoRet);
    }
}
