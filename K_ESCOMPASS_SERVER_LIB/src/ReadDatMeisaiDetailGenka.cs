using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{

    /// <summary>
    /// 原価比較リスト取得用のパラメータクラス
    /// </summary>
    public static class ReadDatMeisaiDetailGenka
    {

        /// <summary>
        /// 物件番号を
        /// </summary>
        public const string PRM_BUKEN_NO_TYPE = "BUKEN_NO";

        /// <summary>
        /// 返却のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtGenkaHikakuListRet);
    }
}
