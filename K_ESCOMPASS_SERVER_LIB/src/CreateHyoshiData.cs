/*
 * Exposes one Type, resolved through typeof, and one string constant for other code to reference.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class CreateHyoshiData
	{
		public static readonly Type TYPE_KEY_NO_PRM = typeof(UdtKeyNoPrm);	// EXPLODE

		public const string TYPE_HYOSHI_CREATE_PRM = "UdtHyoshiCreatePrm";	// EXPLODE
	}
}
