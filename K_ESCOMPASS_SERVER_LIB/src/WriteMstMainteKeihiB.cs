/*
 * Matches WriteMstMainteKeihi except that BUKEN_NO replaces SEDAI_NO and the list value is
 * UdtMstKeihiB, the result Type of ReadMstMainteKeihiBList.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteKeihiB
    {
        #region パラメータ名称
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        public const string PRM_MST_KEIHI_B_LIST_TYPE = "UdtMstKeihiB";
        public const string PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE = "UdtShumokuKamokuSaimokuPrm";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtShumokuKamokuSaimokuPrm)
        /// </summary>
        public static readonly Type TYPE_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_LIST = typeof(UdtShumokuKamokuSaimokuPrm);
        #endregion
    }
}
