namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 明細テーブル-科目別排他解除
    /// </summary>
    public static class WriteKamokuHaitaUnlock
    {
    }
}
