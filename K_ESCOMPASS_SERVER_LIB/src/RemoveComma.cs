namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_REMOVE_COMMA
    ///     カンマ区切り文字の削除　変数クラス
    /// </summary>
    public static class RemoveComma
    {
        /// <summary>
        /// The constant here is spelled BUKEN, matching its value, unlike PRM_BUKKEN_NO_INT in the
        /// Read classes.
        /// </summary>
        public const string PRM_BUKEN_NO_INT    = "BUKEN_NO";
    }
}
