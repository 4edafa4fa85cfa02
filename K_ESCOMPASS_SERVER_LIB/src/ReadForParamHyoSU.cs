using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// パラメータ表SU読込み用パラメータクラス
    /// </summary>
    public static class ReadForParamHyoSU
    {
        /// <summary>
        /// 物件番号
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 元提区分
        /// </summary>
        public const string PRM_MOTO_TEI_KBN_INT = "MOTO_TEI_KBN";

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtBunsekiParam);
    }
}
