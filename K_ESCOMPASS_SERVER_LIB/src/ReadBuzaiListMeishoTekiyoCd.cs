using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// マスターメンテ 部材一括取得 定数定義クラス
    /// </summary>
    public static class ReadBuzaiListMeishoTekiyoCd
    {
        /// <summary>
        /// 部材階層番号型
        /// </summary>
        public const string PRM_BUZAI_KAISO_NO_INT = "BUZAI_KAISO_NO";

        /// <summary>
        /// 部材ツリー型
        /// </summary>
        public const string PRM_BUZAI_TREE_TYPE = nameof(UdtReadBuzaiTreeRet);

        /// <summary>
        /// 出力型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadBuzaiListRet);
    }
}
