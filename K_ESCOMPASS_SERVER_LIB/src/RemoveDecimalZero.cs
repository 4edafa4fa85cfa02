namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_REMOVE_DECIMAL_ZERO
    ///     小数点下数字の削除　変数クラス
    /// </summary>
    public static class RemoveDecimalZero
    {
        /// <summary>
        /// This has the same value and constant spelling as RemoveComma but is kept as its own
        /// copy.
        /// </summary>
        public const string PRM_BUKEN_NO_INT    = "BUKEN_NO";
    }
}
