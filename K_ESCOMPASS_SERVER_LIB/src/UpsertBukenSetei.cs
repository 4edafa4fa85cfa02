using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_MST_BukenSetei_Write
    /// </summary>
    public static class UpsertBukenSetei
    {

        /// <summary>
        /// 画面条件
        /// </summary>
        public const string PRM_BUKEN_SETEI_TYPE = "UdtIOBukenSetei";

        /// <summary>
        /// 型 画面条件
        /// </summary>
        public static readonly Type TYPE_BUKEN_SETEI = typeof(UdtIOBukenSetei);
    }
}
