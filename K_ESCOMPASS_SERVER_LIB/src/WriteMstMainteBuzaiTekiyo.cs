/*
 * Names one parameter whose value is the class name UdtMstBuzaiTekiyo and gives that Type, so the
 * string equals TYPE_BUZAI_TEKIYO_LIST.Name; ReadMstMainteBuzaiTekiyoList returns the same class.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteBuzaiTekiyo
    {
        #region パラメータ名称
        public const string PRM_BUZAI_TEKIYO_LIST_TYPE = "UdtMstBuzaiTekiyo";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtMstBuzaiTekiyo)
        /// </summary>
        public static readonly Type TYPE_BUZAI_TEKIYO_LIST = typeof(UdtMstBuzaiTekiyo);
        #endregion
    }
}
