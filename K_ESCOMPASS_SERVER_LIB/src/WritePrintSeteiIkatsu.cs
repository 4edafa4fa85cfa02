/*
 * Declares five input parameters for one batch write of print settings, each as a name constant
 * plus a matching Type field. Every name string equals the simple name of the type its TYPE_ field
 * holds, so renaming one side without the other breaks that pairing. These types are the same ones
 * the ReadPrintSettei, ReadPrintSeteiDetail, ReadPrintKaisoSetei, ReadPrintBikoSetei and
 * ReadPrintIshikiSetei classes declare as OUTPUT_TYPE.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// Unlike those reads, this class declares no BUKEN_NO parameter and no OUTPUT_TYPE; only the
    /// five paired inputs.
    /// </summary>
    public static class WritePrintSeteiIkatsu
    {
        #region プロシージャパラメータ

        /// <summary>
        /// INパラメータ名[帳票印刷設定]
        /// </summary>
        public const string PRM_MST_PRINT_SETEI_TYPE = "UdtMstPrintSetei";

        /// <summary>
        /// INパラメータ名[帳票印刷設定明細]
        /// </summary>
	    public const string PRM_MST_PRINT_SETEI_DETAIL_TYPE = "UdtMstPrintSeteiDetail";

        /// <summary>
        /// INパラメータ名[帳票印刷設定_解説]
        /// </summary>
	    public const string PRM_MST_PRINT_KAISO_SETEI_TYPE = "UdtMstPrintKaisoSetei";

        /// <summary>
        /// INパラメータ名[帳票印刷設定_備考]
        /// </summary>
	    public const string PRM_MST_PRINT_BIKO_SETEI_TYPE = "UdtMstPrintBikoSetei";

        /// <summary>
        /// INパラメータ名[帳票印刷設定_意識物]
        /// </summary>
	    public const string PRM_MST_PRINT_ISHIKI_SETEI_TYPE = "UdtMstPrintIshikiSetei";

        // アウトプットの型設定
        /// <summary>
        /// [帳票印刷設定]の型
        /// </summary>
        public static readonly Type TYPE_MST_PRINT_SETEI = typeof(UdtMstPrintSetei);

        /// <summary>
        /// [帳票印刷設定明細]の型
        /// </summary>
	    public static readonly Type TYPE_MST_PRINT_SETEI_DETAIL = typeof(UdtMstPrintSeteiDetail);

        /// <summary>
        /// [帳票印刷設定_解説]の型
        /// </summary>
	    public static readonly Type TYPE_MST_PRINT_KAISO_SETEI = typeof(UdtMstPrintKaisoSetei);

        /// <summary>
        /// [帳票印刷設定_備考]の型
        /// </summary>
	    public static readonly Type TYPE_MST_PRINT_BIKO_SETEI = typeof(UdtMstPrintBikoSetei);

        /// <summary>
        /// [帳票印刷設定_意識物]の型
        /// </summary>
	    public static readonly Type TYPE_MST_PRINT_ISHIKI_SETEI = typeof(UdtMstPrintIshikiSetei);

        #endregion
    }
}
