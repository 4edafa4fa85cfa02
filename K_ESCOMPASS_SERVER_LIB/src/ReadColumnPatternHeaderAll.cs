using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 列選択パターンヘッダー全件取得
    /// </summary>
    public static class ReadColumnPatternHeaderAll
    {
        // アウトプットの型設定
        /// <summary>
        /// 列選択パターンヘッダー・全件 戻り型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOColumnPatternHeader);
    }
}
