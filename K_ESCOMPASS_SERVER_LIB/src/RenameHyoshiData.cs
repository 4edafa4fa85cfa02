namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    ///     ストアドプロシージャ
    ///     SPR_RENAME_HYOSHI_DATA
    ///     名称変更一時（表紙変更一時抽出）　パラメータクラス
    /// </summary>
    public static class RenameHyoshiData
    {
        /// <summary>
        /// This is a table type name rather than a scalar parameter, so the cover-sheet list goes
        /// as one table.
        /// </summary>
        public const string TYPE_IO_HYOSHI_LIST = "UdtIOHyoshiList";
    }
}
