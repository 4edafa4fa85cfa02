using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 対象部付記号取得処理
    /// </summary>
    public static class ReadUchiwakeKigoList
    {
        #region プロシージャパラメータ

        /// <summary>
        /// INパラメータ名
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        #endregion
        #region 返却値の型
        /// <summary>
        /// 対象部付記号取得処理戻り型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtUchiwakeKigoListRet);
        #endregion
    }
}
