namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// 下見積物件一覧 取得処理 (パラメータなし)
    /// </summary>
    public static class ReadShitamiBukenList
    {
    }
}
