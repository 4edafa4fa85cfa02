using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 部材変換リストの明細リスト取得処理
    /// </summary>
    public static class ReadBuzaiHenkanMeisaiList
    {
        #region プロシージャパラメータ

        /// <summary>
        /// INパラメータ名
        /// </summary>
	    public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// INパラメータ名
        /// </summary>
	    public const string PRM_UCHIWAKE_NO_INT = "UCHIWAKE_NO";

        // アウトプットの型設定
        /// <summary>
        /// 部材変換リストの明細リストのパーツ戻り型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOBuzaiHenkan);

        #endregion
    }
}
