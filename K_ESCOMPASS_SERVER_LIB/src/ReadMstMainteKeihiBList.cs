/*
 * Names one parameter, BUKEN_NO, and a result Type of UdtMstKeihiB, whose simple name is the value
 * of WriteMstMainteKeihiB.PRM_MST_KEIHI_B_LIST_TYPE.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteKeihiBList
    {
        #region パラメータ名称
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        #endregion

        #region 戻り値の型
        /// <summary>
        /// 戻り値の型(UdtMstKeihiB)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstKeihiB);
        #endregion
    }
}
