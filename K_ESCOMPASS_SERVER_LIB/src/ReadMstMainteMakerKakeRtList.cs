using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// [TMST203] メーカー掛け率 取得処理
    /// </summary>
    public static class ReadMstMainteMakerKakeRtList
    {
        /// <summary>
        /// し世代取得用パラメータ
        /// </summary>
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";

        /// <summary>
        /// キー情報パラメータ
        /// </summary>
        public const string PRM_KEY_BUZAI_DETAIL_PRM_TYPE = "KEY_BUZAI_DETAIL_PRM";

        /// <summary>
        /// キー情報パラメータの型設定
        /// </summary>
        public static readonly Type TYPE_KEY_BUZAI_DETAIL_PRM = typeof(UdtKeyBuzaiDetailPrm);
        /// <summary>
        /// アウトプットの型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstMakerKakeRt);
    }
}
