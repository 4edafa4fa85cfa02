/*
 * Declares five Types and five strings in matching order, each string equal to the class name of
 * the Type at the same position, for example TYPE_MST_PRINT_KAISO_SETEI and
 * "UdtMstPrintKaisoSetei".
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class WriteMstMaintePrintSeteiIkatsu
	{
		public static readonly Type TYPE_MST_PRINT_SETEI = typeof(UdtMstPrintSetei);
		public static readonly Type TYPE_MST_PRINT_SETEI_DETAIL = typeof(UdtMstPrintSeteiDetail);
		public static readonly Type TYPE_MST_PRINT_KAISO_SETEI = typeof(UdtMstPrintKaisoSetei);
		public static readonly Type TYPE_MST_PRINT_BIKO_SETEI = typeof(UdtMstPrintBikoSetei);
		public static readonly Type TYPE_MST_PRINT_ISHIKI_SETEI = typeof(UdtMstPrintIshikiSetei);

		/// <summary>
		/// None of the members in this class carries an EXPLODE marker, unlike most classes in this
		/// namespace; adding a sixth Type would need a matching string here to keep the pairing.
		/// </summary>
		public const string PRM_MST_PRINT_SETEI_TYPE = "UdtMstPrintSetei";
		public const string PRM_MST_PRINT_SETEI_DETAIL_TYPE = "UdtMstPrintSeteiDetail";
		public const string PRM_MST_PRINT_KAISO_SETEI_TYPE = "UdtMstPrintKaisoSetei";
		public const string PRM_MST_PRINT_BIKO_SETEI_TYPE = "UdtMstPrintBikoSetei";
		public const string PRM_MST_PRINT_ISHIKI_SETEI_TYPE = "UdtMstPrintIshikiSetei";
	}
}
