using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// マスターメンテ 部材ツリー一括取得 定数定義クラス
    /// </summary>
    public static class ReadBuzaiTree
    {
        /// <summary>
        /// 出力型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadBuzaiTreeRet);
    }
}
