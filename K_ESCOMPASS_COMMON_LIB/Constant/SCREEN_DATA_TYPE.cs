namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 画面データ種別 (E010 経費・意匠明細の読込対象)
    /// </summary>
    public enum SCREEN_DATA_TYPE
    {
        MEISAI = 1,
        KAI = 2,
    }
}
