using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// マスターメンテ 見出し・摘要情報一括取得 定数定義クラス
    /// </summary>
    public static class ReadIsshikiUwagakiList
    {
        /// <summary>
        /// 物件番号型
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 内外区分型
        /// </summary>
        public const string PRM_NAIGAI_KBN_INT = "NAIGAI_KBN";

        /// <summary>
        /// 部位コード型
        /// </summary>
        public const string PRM_BUI_CD_CHAR = "BUI_CD";

        /// <summary>
        /// 出力型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadIsshikiUwagakiListRet);
    }
}
