// Stand-in for SYMETEC_SERVER_LIB (the maker's server library, not to be had here):
// parameter names and return values shared by several procedures.
using SYMETEC_SERVER_LIB.Constant;

namespace SYMETEC_SERVER_LIB.Utility.SqlServer
{
    /// <summary>
    /// Shared procedure parameters and return values
    /// </summary>
    public static class ProcedureCommon
    {
        public const string PARA_BUKEN_NO = "BUKEN_NO";
        public const string PARA_MOTO_TEI_KBN = "MOTO_TEI_KBN";

        public const SqlServerConstant.RETURN_VALUE GETE_SIZE_NORMAL = SqlServerConstant.RETURN_VALUE.NORMAL;
    }
}
