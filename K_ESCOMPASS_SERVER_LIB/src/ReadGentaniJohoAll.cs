using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 原単位情報以下
    /// </summary>
    public static class ReadGentaniJohoAll
    {
        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtGentaniJoho);
    }
}
