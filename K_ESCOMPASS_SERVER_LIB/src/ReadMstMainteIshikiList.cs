/*
 * Names one parameter, SEDAI_NO, and a result Type of UdtMstIshiki, which WriteMstMainteIshiki
 * also exposes as a parameter Type.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteIshikiList
    {
        #region パラメータ名称
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        #endregion

        #region 戻り値の型
        /// <summary>
        /// 戻り値の型(UdtMstIshiki)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstIshiki);
        #endregion
    }
}
