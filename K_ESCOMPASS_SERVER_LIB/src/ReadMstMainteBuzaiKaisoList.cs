/*
 * Declares only a result Type, UdtMstBuzaiKaiso; WriteMstMainteBuzaiKaisoList takes the same class
 * as its parameter Type.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteBuzaiKaisoList
    {

        #region 戻り値の型
        /// <summary>
        /// 戻り値の型(UdtMstBuzaiKaiso)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstBuzaiKaiso);
        #endregion
    }
}
