/*
 * Holds three parameter names as string constants. SHUKEIKBM and SHUKEIKEY have no trailing digit,
 * unlike SHUKEIKEY1 in the list classes.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_READ_SIMULATION_MEISAI_SHOSAI
    ///     明細表示詳細　パラメータクラス
    /// </summary>
    public static class ReadSimulationMeisaiShosai
    {
        public const string PRM_BUKKEN_NO_INT    = "BUKEN_NO";
        public const string PRM_SHUKEIKBM = "SHUKEIKBM";
        public const string PRM_SHUKEIKEY = "SHUKEIKEY";
    }
}
