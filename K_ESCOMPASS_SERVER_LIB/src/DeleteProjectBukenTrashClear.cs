namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// ゴミ箱を空にする
    /// </summary>
    public static class DeleteProjectBukenTrashClear
    {
        /// <summary>
        /// 帳票区分コード
        /// </summary>
        public const string PRM_OPTION_CD_INT = "OPTION_CD";
    }
}
