using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_KHN_BukenRireki_List
    /// </summary>
    public static class ReadBukenRirekiList
    {
        /// <summary>
        /// 型 （見積照会用
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtBukenRirekiRet);
    }
}
