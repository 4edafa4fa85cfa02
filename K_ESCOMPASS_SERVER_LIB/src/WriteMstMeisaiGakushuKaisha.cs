using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// WriteMstMeisaiGakushuKaishaプロシージャ
    /// </summary>
    public static class WriteMstMeisaiGakushuKaisha
    {
        #region "変数"

        /// <summary>
        /// パラメータ名：(UDTMstMeisaiGakushuKaisha)
        /// MST明細学習会社型情報リスト
        /// </summary>
        public const string PRM_MST_MEISAI_GAKUSHU_KAISHA_LIST_TYPE = "UdtMstMeisaiGakushuKaisha";


        #endregion

        #region "型情報"

        /// <summary>
        ///プロシージャの型情報
        /// </summary>
        public static readonly Type TYPE_MST_MEISAI_GAKUSHU_LIST =  typeof(UdtMstMeisaiGakushuKaisha);

        /// <summary>
        /// プロシージャの戻り値の型情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(int?);

        #endregion

    }

}
