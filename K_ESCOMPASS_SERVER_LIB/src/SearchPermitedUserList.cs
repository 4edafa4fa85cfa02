/*
 * Holds the PROJECT_NO and OPTION_CD parameter names as compile-time string constants.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
   
//    SPR_SELECT_PERMISSION_USER_LIST
    public static class SearchPermitedUserList
    {
        public const string PRM_PROJECT_NO    = "PROJECT_NO";
        public const string PRM_OPTION_CD  = "OPTION_CD";
    }
}
