/*
 * Holds the parameter-name strings sent to a procedure that takes a branch code, a code text and a
 * project number.
 */
using K_ESCOMPASS_SERVER_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// Same shape as CheckBukenCode_Brinetro, but sends PROJECTCODE_TXT and PROJECT_NO instead of
    /// MITSUMORICODE_TXT and BUKEN_NO.
    /// </summary>
    public static class CheckProjectCode_Brinetro
    {
        /// <summary>支店コード</summary>
        public const string PRM_SHITEN_CD_TXT = "SHITEN_CD";
        /// <summary>プロジェクトコード/見積コード</summary>
        public const string PRM_PROJECT_CODE_TXT_NVARCHAR = "PROJECTCODE_TXT";
        /// <summary>プロジェクト番号</summary>
        public const string PRM_PROJECT_NO_INT = "PROJECT_NO";
    }
}
