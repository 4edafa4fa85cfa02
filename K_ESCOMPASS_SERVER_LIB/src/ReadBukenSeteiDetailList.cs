using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_MST_BukenSeteiDetail_List
    /// </summary>
    public static class ReadBukenSeteiDetailList
    {
        /// <summary>
        /// 物件NO
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 元締区分
        /// </summary>
        public const string PRM_MOTO_TEI_KBN_INT = "MOTO_TEI_KBN";

        /// <summary>
        /// 型 表示項目・改ざん防止情報(明細部)取得
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOBukenSeteiDetail);
    }
}
