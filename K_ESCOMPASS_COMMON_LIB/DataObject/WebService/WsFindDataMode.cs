namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// データ取得モード (読込の階層区分として渡す)
    /// </summary>
    public enum WsFindDataMode
    {
        Update = 1,
    }
}
