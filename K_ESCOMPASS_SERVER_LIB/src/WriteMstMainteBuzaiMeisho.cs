/*
 * Names one parameter whose value is the class name UdtMstBuzaiMeisho and gives that Type, so the
 * string equals TYPE_BUZAI_MEISHO_LIST.Name; ReadMstMainteBuzaiMeishoList returns the same class.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteBuzaiMeisho
    {
        #region パラメータ名称
        public const string PRM_BUZAI_MEISHO_LIST_TYPE = "UdtMstBuzaiMeisho";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtMstBuzaiMeisho)
        /// </summary>
        public static readonly Type TYPE_BUZAI_MEISHO_LIST = typeof(UdtMstBuzaiMeisho);
        #endregion
    }
}
