using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 解総（UnLock）
    /// </summary>
    public static class WriteKaisoHaitaUnLock
    {
        /// <summary>
        /// KEY情報（UDT：内訳情報KEY型）
        /// </summary>
        public const string PRM_KEY_BUKEN_UCHIWAKE_TYPE = nameof(UdtKeyBukenUchiwakePrm);

        /// <summary>
        /// KEY情報（UDT：内訳情報KEY型）
        /// </summary>
        public static readonly Type TYPE_KEY_BUKEN_UCHIWAKE = typeof(UdtKeyBukenUchiwakePrm);
    }
}
