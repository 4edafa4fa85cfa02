using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// マスターメンテ 金額対象外マスター登録 定数定義クラス
    /// </summary>
    public static class WriteMstMainteKigakuTaishogaiB
    {
        /// <summary>
        /// 金額対象外マスターリスト型
        /// </summary>
        public const string PRM_MST_KIGAKU_TAISHOGAI_B_LIST_TYPE = "UdtMstKigakuTaishogaiB";

        /// <summary>
        /// 物件番号型
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 金額対象外マスター型
        /// </summary>
        public static readonly Type TYPE_KIGAKU_TAISHOGAI_B = typeof(UdtKingakuTaishogaiB);
    }
}
