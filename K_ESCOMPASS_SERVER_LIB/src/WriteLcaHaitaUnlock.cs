namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// LCA排他ロック解除 (パラメータなし)
    /// </summary>
    public static class WriteLcaHaitaUnlock
    {
    }
}
