using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
        /// 諸経費率マスタ([TMST205])取得処理
        /// </summary>
    public static class ReadTeiKakeritsuList
    {
        #region プロシージャパラメータ

        /// <summary>
        /// INパラメータ名
        /// </summary>
        public const string PRM_BUKKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// アウトプットの型設定
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstTeiKakeritsuB);

        #endregion
    }
}
