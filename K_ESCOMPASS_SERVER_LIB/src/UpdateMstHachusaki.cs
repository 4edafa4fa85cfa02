namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_UPDATE_MST_HACHUSAKI
    ///     発注先マスタ更新　パラメータクラス
    /// </summary>
    public static class UpdateMstHachusaki
    {
        /// <summary>
        /// This holds a table type name even though it is prefixed PRM_, so the rows go as one
        /// table.
        /// </summary>
        public const string PRM_HACHUSAKI_TYPE = "UdtHachusaki";
    }
}
