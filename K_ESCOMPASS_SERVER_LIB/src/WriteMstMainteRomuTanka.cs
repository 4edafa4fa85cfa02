/*
 * Names SEDAI_NO and two class-name parameters and gives a Type for each named class, so
 * TYPE_MST_MST_ROMU_TANKA_LIST.Name equals PRM_MST_ROMU_TANKA_LIST_TYPE. WriteMstMainteRomuTankaB
 * has the same shape, keyed by BUKEN_NO.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteRomuTanka
    {
        #region パラメータ名称
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        public const string PRM_MST_ROMU_TANKA_LIST_TYPE = "UdtMstRomuTanka";
        public const string PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE = "UdtShumokuKamokuSaimokuPrm";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtShumokuKamokuSaimokuPrm)
        /// </summary>
        public static readonly Type TYPE_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_LIST = typeof(UdtShumokuKamokuSaimokuPrm);
        /// <summary>
        /// パラメータタイプ(UdtMstRomuTanka)
        /// </summary>
        public static readonly Type TYPE_MST_MST_ROMU_TANKA_LIST = typeof(UdtMstRomuTanka);
        #endregion
    }
}
