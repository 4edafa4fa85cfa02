/*
 * Static constants: one parameter name string and one Type, UdtHachusakiHyokaKensakuList; no
 * separate result type is declared here.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// Declared static, so it has no instances; members are read through the class name.
    /// </summary>
    public static class ReadMstHachusakiHyoka
    {

        /// <summary>
        /// 発注先評価リストDataクラスのパラメータ名
        /// </summary>
        public const string PRM_READ_MST_HACHUSAKI_HYOKA_TYPE = "UdtHachusakiHyokaKensakuPrm";


        /// <summary>
        /// 発注先評価リストDataクラスのパラメータのタイプ
        /// </summary>
        public static readonly Type TYPE_READ_MST_HACHUSAKI_LIST = typeof(UdtHachusakiHyokaKensakuList);
    }
}
