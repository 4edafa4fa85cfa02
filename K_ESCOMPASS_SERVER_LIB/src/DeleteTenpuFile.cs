using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_CMN_Tenpu_Delete
    /// </summary>
    public static class DeleteTenpuFile
    {

        /// <summary>
        /// 添付ファイル一式
        /// </summary>
        public const string PRM_TENPU_FILE_TYPE = "UdtTenpuFile";

        /// <summary>
        /// 型 添付ファイル一式
        /// </summary>
        public static readonly Type TYPE_TENPU_FILE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtTenpuFile);
    }
}
