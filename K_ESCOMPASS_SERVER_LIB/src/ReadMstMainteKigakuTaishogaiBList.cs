using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// マスターメンテ 金額対象外マスター一括取得 定数定義クラス
    /// </summary>
    public static class ReadMstMainteKigakuTaishogaiBList
    {
        /// <summary>
        /// 物件番号型
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 金額対象外型
        /// </summary>
        public static readonly Type TYPE_KINGAKU_TAISHOGAI_B = typeof(UdtKingakuTaishogaiB);
    }
}
