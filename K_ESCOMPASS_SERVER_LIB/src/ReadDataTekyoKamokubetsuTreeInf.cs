using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_KHN_DataTekyo_Kamokubetsu_TreeInf
    /// </summary>
    public static class ReadDataTekyoKamokubetsuTreeInf
    {
        /// <summary>
        /// 物件NO
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 印刷取得データーリスト
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtDatateikyoUchiwakeInfRet);
    }
}
