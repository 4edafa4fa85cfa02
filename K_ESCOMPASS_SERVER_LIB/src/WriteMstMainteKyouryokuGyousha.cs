/*
 * Pairs the string "UdtMstKyouryokuGyousha" with the Type of that simple name, the same Type the
 * KyouryokuGyousha read class exposes as OUTPUT_TYPE.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteKyouryokuGyousha
    {
        /// <summary> PRM_MST_KYOURYOKU_GYOUSHA_LIST_TYPE </summary>
        public const string PRM_MST_KYOURYOKU_GYOUSHA_LIST_TYPE = "UdtMstKyouryokuGyousha";
        /// <summary> TYPE_MST_KYOURYOKU_GYOUSHA_LIST </summary>
        public static readonly Type TYPE_MST_KYOURYOKU_GYOUSHA_LIST = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKyouryokuGyousha);
    }
}
