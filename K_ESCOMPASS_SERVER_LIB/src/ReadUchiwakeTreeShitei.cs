using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 特定内訳ツリー取得処理
    /// </summary>
    public static class ReadUchiwakeTreeShitei
    {
        #region プロシージャパラメータ

        /// <summary>
        /// INパラメータ名
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        // アウトプットの型設定
        /// <summary>
        /// 特定内訳ツリー取得処理戻り型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadUchiwakeTreeRetShitei);

        #endregion
    }
}
