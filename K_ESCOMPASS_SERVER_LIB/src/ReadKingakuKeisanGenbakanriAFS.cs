using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_CMN_Kingaku_Keisan_Genbakanri_AFS
    /// </summary>
    public static class ReadKingakuKeisanGenbakanriAFS
    {
        /// <summary>
        /// 物件NO
        /// </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";

        /// <summary>
        /// 型 （見積照会用
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtKagamiKingakuRet);
    }
}
