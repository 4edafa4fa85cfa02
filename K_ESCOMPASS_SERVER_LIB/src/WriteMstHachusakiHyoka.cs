namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_WRITE_MST_HACHUSAKI_HYOKA
    ///     発注先評価マスタ登録　パラメータクラス
    /// </summary>
    public static class WriteMstHachusakiHyoka
    {
        /// <summary>
        /// UdtHachusakiHyoka is separate from UdtHachusaki, which UpdateMstHachusaki uses.
        /// </summary>
        public const string PRM_HACHUSAKI_HYOKA_TYPE = "UdtHachusakiHyoka";
    }
}
