using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 調達分類マスタ取得処理
    /// </summary>
    public static class ReadChotatsuBunruiList
    {
        /// <summary>
        /// マスタの型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstChotatsuBunrui);
    }
}
