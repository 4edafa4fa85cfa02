using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 物件重複チェック用のパラメータクラス
    /// </summary>
    public static class CheckProjectBukenDuplicate
    {
        /// <summary>
        /// 物件Dataクラスのパラメータ名
        /// </summary>
        public const string PRM_BUKEN_INF_TYPE = "UdtBukenInf";

        /// <summary>
        /// 物件Dataクラスのパラメータのタイプ
        /// </summary>
        public static readonly Type TYPE_BUKEN_INF = typeof(UdtBukenInf);

        /// <summary>
        /// 戻り値のデータ型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOProjectBukenInf);
    }
}
