using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 業者別別紙兼親内訳ツリー取得処理
    /// </summary>
    public static class ReadGyoushabetsuBeshiOyaTree
    {
        #region プロシージャパラメータ

        /// <summary>
        /// INパラメータ名
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// INパラメータ名
        /// </summary>
        public const string PRM_UCHIWAKE_BESHI_FLG = "UCHIWAKE_BESHI_FLG";

        // アウトプットの型設定
        /// <summary>
        /// 内訳ツリー構成取得処理戻り型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadBeshiOyaTreeRet);
        #endregion
    }
}
