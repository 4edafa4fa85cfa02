using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_CMN_Tenpu_File_List
    /// </summary>
    public static class ReadTenpuFileList
    {
        /// <summary>
        /// プロジェクト物件No
        /// </summary>
        public const string PRM_PJ_BK_NO_TYPE = "UdtProjectBukenNoPrm";
        /// <summary>
        /// 【Option】帳票区分コード
        /// </summary>
        public const string PRM_OPTION_CD = "OPTION_CD";
        /// <summary>
        /// 支店コード
        /// </summary>
        public const string PRM_SHITEN_CD = "SHITEN_CD";

        /// <summary>
        /// 型 プロジェクト物件No
        /// </summary>
        public static readonly Type TYPE_PJ_BK_NO = typeof(UdtProjectBukenNoPrm);
    }
}
