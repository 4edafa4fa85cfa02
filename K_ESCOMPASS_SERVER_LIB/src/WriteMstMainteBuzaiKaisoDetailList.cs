/*
 * Names one parameter whose value is the class name UdtMstBuzaiKaisoDetail and gives that Type;
 * ReadMstMainteBuzaiKaisoDetailList returns the same class.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteBuzaiKaisoDetailList
    {
        #region パラメータ名称
        public const string PRM_BUZAI_KAISO_DETAIL_LIST_TYPE = "UdtMstBuzaiKaisoDetail";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtMstBuzaiKaisoDetail)
        /// </summary>
        public static readonly Type TYPE_BUZAI_KAISO_DETAIL_LIST = typeof(UdtMstBuzaiKaisoDetail);
        #endregion
    }
}
