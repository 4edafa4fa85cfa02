using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// WriteMeisaiGakushuプロシージャ
    /// </summary>
    public static class WriteMeisaiGakushu
    {
        #region "変数"


        /// <summary>
        /// パラメータ名：(UDTKeyBukenUchiwakeMeisaiPrm)
        /// 検索条件のパラメータ
        /// </summary>
        public const string PRM_KEY_BUKEN_UCHIWAKE_MEISAI_PRM_TYPE = "UdtKeyBukenUchiwakeMeisaiPrm";

        /// <summary>
        /// パラメータ名：(INTEGER)
        /// 登録会社NO
        /// </summary>
        public const string TOROKU_KAISHA_NO_INT = "TOROKU_KAISHA_NO";

        /// <summary>
        /// パラメータ名：(INTEGER)
        /// 登録したい物件の定価区分
        /// 1:過去単価、2:FJ建値、3:物件設定
        /// </summary>
        public const string PRM_TOROKUSURU_MOTO_TEI_KBN = "TOROKUSURU_MOTO_TEI_KBN";


        #endregion

        #region "型情報"

        /// <summary>
        /// プロシージャの検索条件の型情報
        /// </summary>
        public static readonly Type TYPE_KEY_BUKEN_UCHIWAKE_MEISAI_PRM = typeof(UdtKeyBukenUchiwakeMeisaiPrm);

        #endregion

    }
}
