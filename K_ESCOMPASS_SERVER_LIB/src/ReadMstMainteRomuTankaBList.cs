/*
 * Names BUKEN_NO and a result Type of UdtMstRomuTankaB, the same class WriteMstMainteRomuTankaB
 * exposes as TYPE_MST_MST_ROMU_TANKA_B_LIST.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteRomuTankaBList
    {
        #region パラメータ名称
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        #endregion

        #region 戻り値の型
        /// <summary>
        /// 戻り値の型(UdtMstRomuTankaB)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstRomuTankaB);
        #endregion
    }
}
