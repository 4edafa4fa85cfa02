/*
 * Names one parameter whose value is the class name UdtMstBuzaiDetail and gives that Type, so the
 * string equals TYPE_BUZAI_DETAIL_LIST.Name; ReadMstMainteBuzaiDetailList returns the same class.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteBuzaiDetail
    {
        #region パラメータ名称
        public const string PRM_BUZAI_DETAIL_LIST_TYPE = "UdtMstBuzaiDetail";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtMstBuzaiDetail)
        /// </summary>
        public static readonly Type TYPE_BUZAI_DETAIL_LIST = typeof(UdtMstBuzaiDetail);
        #endregion
    }
}
