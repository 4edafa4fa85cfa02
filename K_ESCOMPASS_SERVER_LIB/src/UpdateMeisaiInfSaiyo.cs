using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// UpdateMeisaiInfSaiyo
    /// </summary>
    public static class UpdateMeisaiInfSaiyo
    {

        /// <summary>
        /// 明細情報
        /// </summary>
        public const string PRM_MEISAI_INF_TYPE = "UdtMeisaiInf";

        /// <summary>
        /// 型 明細情報
        /// </summary>
        public static readonly Type TYPE_MEISAI_INF_DETAIL = typeof(UdtMeisaiInf);
    }
}
