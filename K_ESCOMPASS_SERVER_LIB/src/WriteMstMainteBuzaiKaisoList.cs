/*
 * Names one parameter whose value is the class name UdtMstBuzaiKaiso and gives that Type, so the
 * string equals TYPE_BUZAI_KAISO_LIST.Name; ReadMstMainteBuzaiKaisoList returns the same class.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteBuzaiKaisoList
    {
        #region パラメータ名称
        public const string PRM_BUZAI_KAISO_LIST_TYPE = "UdtMstBuzaiKaiso";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtMstBuzaiKaiso)
        /// </summary>
        public static readonly Type TYPE_BUZAI_KAISO_LIST = typeof(UdtMstBuzaiKaiso);
        #endregion
    }
}
