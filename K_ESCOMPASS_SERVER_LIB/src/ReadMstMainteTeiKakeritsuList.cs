using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// [TMST205] [TMST304] 取得処理
    /// </summary>
    public static class ReadMstMainteTeiKakeritsuList
    {
        //アウトプットの型設定
        /// <summary>
        /// アウトプットの型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstTeiKakeritsu);
    }
}
