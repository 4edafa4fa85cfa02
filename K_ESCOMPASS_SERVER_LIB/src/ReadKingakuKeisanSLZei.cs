using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_CMN_Kingaku_Keisan_SL_Zei
    /// </summary>
    public static class ReadKingakuKeisanSLZei
    {
        /// <summary>
        /// 物件NO
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 型 金額計算様式（税込）
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtKagamiKingakuRet);
    }
}
