/*
 * Holds four parameter names as compile-time string constants, from OYA_PROJECT_NO and PROJECT_NO
 * to DISP_NO and UPDOWN_CHOICE_FLG.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteFolderPosition
    {
        public const string PRM_OYA_PROJECT_NO = "OYA_PROJECT_NO";
        public const string PRM_PROJECT_NO  = "PROJECT_NO";
        public const string PRM_DISP_NO   = "DISP_NO";
        public const string PRM_UPDOWN_CHOICE_FLG   = "UPDOWN_CHOICE_FLG";
    }
}
