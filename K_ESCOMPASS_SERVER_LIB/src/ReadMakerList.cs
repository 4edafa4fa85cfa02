using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// メーカー名リスト取得処理
    /// </summary>
    public static class ReadMakerList
    {
        #region プロシージャパラメータ

        /// <summary>
        /// メーカーリストパラメータ
        /// </summary>
        public const string PRM_KEY_MAKER_LIST_TYPE = "UdtKeyMakerPrm";

        /// <summary>
        /// 掛け率リストパラメータ
        /// </summary>
        public const string PRM_KEY_MAKER_KAKE_RT_LIST_TYPE = "UdtKeyMakerKakeRtPrm";

        // アウトプットの型設定
        /// <summary>
        /// メーカーリストパラメータの型設定
        /// </summary>
        public static readonly Type TYPE_KEY_MAKER_LIST = typeof(UdtKeyMakerPrm);

        /// <summary>
        /// 掛け率リストパラメータの型設定
        /// </summary>
        public static readonly Type TYPE_KEY_MAKER_KAKE_RT_LIST = typeof(UdtKeyMakerKakeRtPrm);


        /// <summary>
        /// メーカー名リスト取得処理戻り型
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtReadMakerListRet);

        #endregion
    }
}
