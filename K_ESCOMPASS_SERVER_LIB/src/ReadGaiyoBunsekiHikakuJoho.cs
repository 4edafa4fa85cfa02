/*
 * Pairs string parameter names with Type objects as static constants: one name for
 * project-property data, one for a calculation category, and UdtBunsekiHikakuhyo as the result
 * type.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 概要分析
    /// </summary>
    public static class ReadGaiyoBunsekiHikakuJoho
    {
        /// <summary>
        /// Its text equals the name of the type held in TYPE_IO_PROJECT_BUKEN_INF below.
        /// </summary>
        public const string PRM_IO_PROJECT_BUKEN_INF_TYPE = "UdtIOProjectBukenInf";

        /// <summary>
        /// 区分
        /// </summary>
        public const string PRM_CALC_KBN = "CALC_KBN";

        /// <summary>
        /// ログイン者が担当の物件
        /// </summary>
        public static readonly Type TYPE_IO_PROJECT_BUKEN_INF = typeof(UdtIOProjectBukenInf);

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtBunsekiHikakuhyo);
    }
}
