using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 運賃回漕雑費名称分類[TMST207] 取得処理
    /// </summary>
    public static class ReadMeishoBunruiList
    {
        /// <summary>
        /// マスタの型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstMeishoBunrui);
    }
}
