/*
 * Publishes UdtKeyNoPrm as the return-value type for the procedure this class names.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;


namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// Unlike the other classes here, it holds no parameter-name constants, only the output type.
    /// </summary>
    public static class WriteDatatorikomiII_GetSeiriNo
    {
        #region "型情報"

        /// <summary>
        /// 戻り値の型情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtKeyNoPrm);

        #endregion
    }
}
