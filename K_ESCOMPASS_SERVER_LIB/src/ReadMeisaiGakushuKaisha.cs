using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// ReadMeisaiGakushuKaishaプロシージャ
    /// </summary>
    public static class ReadMeisaiGakushuKaisha
    {
        #region "変数"

        /// <summary>
        /// パラメータ名：(CHAR)
        /// 支店コード
        /// </summary>
        public const string PRM_SHITEN_CD_CHAR = "SHITEN_CD";

        #endregion

        #region "型情報"

        /// <summary>
        /// 戻り値の型情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMeisaiGakushuKaishaRet);

        #endregion

    }
}
