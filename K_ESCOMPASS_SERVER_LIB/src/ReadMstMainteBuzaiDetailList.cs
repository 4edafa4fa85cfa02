/*
 * Declares only a result Type, UdtMstBuzaiDetail, and no parameter names;
 * WriteMstMainteBuzaiDetail takes the same class as its parameter Type.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteBuzaiDetailList
    {

        #region 戻り値の型
        /// <summary>
        /// 戻り値の型(UdtMstBuzaiDetail)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstBuzaiDetail);
        #endregion
    }
}
