using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	/// <summary>
	/// Writes the name classification master. BUNRUII in the field name is kept as written.
	/// </summary>
	public static class WriteMstMainteMeishoBunrui
	{
		public static readonly Type TYPE_MST_MEISHO_BUNRUII_LIST = typeof(UdtMstMeishoBunrui);	// EXPLODE

		public const string PRM_MST_MEISHO_BUNRUI_LIST_TYPE = "UdtMstMeishoBunrui";	// EXPLODE
	}
}
