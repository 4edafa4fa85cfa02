using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_Delete_MST_BUKEN_BY_PROJECT_NO_WITH_FLAG_TBL
    /// </summary>
    public static class WriteProjectBukenDelflg
    {
        /// <summary>
        /// パラメーターにプロジェクト物件情報
        /// </summary>
        public const string PRM_IO_PROJECT_BUKEN_INF_TYPE = "UdtIOProjectBukenInf";

        /// <summary>
        /// 型プロジェクト物件情報
        /// </summary>
        public static readonly Type TYPE_IO_PROJECT_BUKEN_INF = typeof(UdtIOProjectBukenInf);

        /// <summary>
        /// 戻り値型 内訳排他結果
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtUchiwakeHaitaRet);
    }
}
