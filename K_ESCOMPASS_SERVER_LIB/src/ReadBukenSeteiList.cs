using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_MST_BukenSetei_List
    /// </summary>
    public static class ReadBukenSeteiList
    {
        /// <summary>
        /// 物件NO
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 型 表示項目・改ざん防止情報取得
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOBukenSetei);
    }
}
