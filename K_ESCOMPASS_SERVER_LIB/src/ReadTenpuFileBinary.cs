using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_CMN_Tenpu_File_Binary
    /// </summary>
    public static class ReadTenpuFileBinary
    {
        /// <summary>
        /// 添付ファイル管理No
        /// </summary>
        public const string PRM_TENPU_FILE_NO = "TENPU_FILE_NO";

        /// <summary>
        /// 型 添付ファイル管理
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtTenpuFile);
    }
}
