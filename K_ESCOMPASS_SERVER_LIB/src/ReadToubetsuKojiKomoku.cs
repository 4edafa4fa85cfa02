using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 棟別集計工事項目取得処理
    /// </summary>
    public static class ReadToubetsuKojiKomoku
    {
        #region プロシージャパラメータ

        /// <summary>
        /// 要望書No
        /// INパラメータ名
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        #endregion
        #region 返却値の型
        /// <summary>
        /// 棟別集計工事項目戻り型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMunebetsuShukeiKojiKomokuRet);
        #endregion
    }
}
