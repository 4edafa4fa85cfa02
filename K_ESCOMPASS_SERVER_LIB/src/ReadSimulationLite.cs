/*
 * Holds the single parameter name BUKEN_NO as a compile-time string constant.
 */
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_READ_SIMULATION_LITE
    ///     シミュレーション（ライト）パラメータクラス
    /// </summary>
    public static class ReadSimulationLite
    {
        public const string PRM_BUKKEN_NO_INT    = "BUKEN_NO";
    }
}
