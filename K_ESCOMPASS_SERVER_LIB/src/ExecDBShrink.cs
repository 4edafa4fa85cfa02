namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// データベースの縮小 (no parameters)
    /// </summary>
    public static class ExecDBShrink
    {
    }
}
