/*
 * Names one parameter whose value is the class name UdtMstBuzaiTanka and gives that Type, so the
 * string equals TYPE_BUZAI_TANKA_LIST.Name; ReadMstMainteBuzaiTankaList returns the same class.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteBuzaiTankaList
    {
        #region パラメータ名称
        public const string PRM_BUZAI_TANKA_LIST_TYPE = "UdtMstBuzaiTanka";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtMstBuzaiTanka)
        /// </summary>
        public static readonly Type TYPE_BUZAI_TANKA_LIST = typeof(UdtMstBuzaiTanka);
        #endregion
    }
}
