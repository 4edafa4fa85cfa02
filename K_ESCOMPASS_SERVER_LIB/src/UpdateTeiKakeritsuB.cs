using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// マスターメンテ 低価格率データ更新 定数定義クラス
    /// </summary>
    public static class UpdateTeiKakeritsuB
    {
        /// <summary>
        /// 低価格率データ更新型
        /// </summary>
        public const string PRM_UPDATE_TEI_KAKERITSU_TYPE = "UdtUpdateTeiKakeritsu";

        /// <summary>
        /// 出力型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstTeiKakeritsuB);
    }
}
