// Stand-in for SYMETEC_SERVER_LIB (the maker's server library, not to be had here):
// the SQL Server constants the services use.
namespace SYMETEC_SERVER_LIB.Constant
{
    /// <summary>
    /// SQL Server constants
    /// </summary>
    public static class SqlServerConstant
    {
        /// <summary>
        /// A stored procedure's return value: 0 is a normal end, 1 an error, 2 a normal end without data.
        /// The services name the same values in several spellings.
        /// </summary>
        public enum RETURN_VALUE
        {
            NORMAL = 0,
            SUCCESS = 0,
            OK = 0,
            Normal = 0,
            NO_ERROR = 0,
            NORMAL_END = 0,
            NORMALLY = 0,
            NORMORL = 0,
            Success = 0,
            NOMAL = 0,
            RET_NORMAL = 0,
            正常終了 = 0,

            NG = 1,
            ERROR = 1,
            FAIL = 1,
            FAILED = 1,
            EXCEPTION = 1,
            FAILURE = 1,
            ERR = 1,
            NG_OTHER = 1,
            FAIL_TO_RUN = 1,
            EXIST_ERROR = 1,

            NODATA = 2,
            NOMAL_NODATA = 2,
        }

        /// <summary>
        /// The mode in which the database service is started
        /// </summary>
        public enum MODE
        {
            NORMAL,
            SINGLE_USER,
        }
    }
}
