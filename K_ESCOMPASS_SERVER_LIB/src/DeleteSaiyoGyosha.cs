using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// DeleteSaiyoGyosha
    /// </summary>
    public static class DeleteSaiyoGyosha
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

    /// <summary>
    /// ClearGyoshaSaiyoTanka
    /// </summary>
    public static class ClearGyoshaSaiyoTanka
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
