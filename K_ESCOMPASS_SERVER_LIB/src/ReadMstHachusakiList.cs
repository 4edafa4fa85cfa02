using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 発注先リスト取得用のパラメータクラス
    /// </summary>
    public static class ReadMstHachusakiList
    {

        /// <summary>
        /// 発注先DataクラスのパラメータP名
        /// </summary>
        public const string PRM_READ_MST_HACHUSAKI_LIST_TYPE = "UdtHachusaki";


        /// <summary>
        /// 発注先DataクラスのパラメータPのタイプ
        /// </summary>
        public static readonly Type TYPE_READ_MST_HACHUSAKI_LIST = typeof(UdtHachusaki);
    }
}
