using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 部材変換リスト取得処理
    /// </summary>
    public static class ReadBuzaiHenkanList
    {
        // アウトプットの型設定
        /// <summary>
        /// 部材変換リスト取得処理戻り型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadBuzaiHenkanListRet);
    }
}
