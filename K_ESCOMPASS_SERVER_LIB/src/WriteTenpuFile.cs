using System;
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_CMN_Tenpu_File_Add
    /// </summary>
    public static class WriteTenpuFile
    {
        /// <summary>
        /// 添付ファイル一式
        /// </summary>
        public const string PRM_TENPU_FILE_TYPE = "UdtTenpuFile";

        /// <summary>
        /// 型 添付ファイル一式
        /// </summary>
        public static readonly Type TYPE_TENPU_FILE = typeof(UdtTenpuFile);
        /// <summary>
        /// 添付ファイル一式
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(IEnumerable<UdtTenpuFile>);
    }
}
