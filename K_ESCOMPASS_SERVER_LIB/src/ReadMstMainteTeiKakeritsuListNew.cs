using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// [TMST205] [TMST304] 取得処理
    /// </summary>
    public static class ReadMstMainteTeiKakeritsuListNew
    {
        /// <summary>
        /// INパラメータ名
        /// </summary>
        public const string PRM_TEI_KAKERITSU_SEDAI_NO = "TEI_KAKERITSU_SEDAI_NO";

        //アウトプットの型設定
        /// <summary>
        /// アウトプットの型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstTeiKakeritsuNew);
    }
}
