/*
 * Pairs typeof(UdtMstKenTekiyo) with a string holding that class name, a duplicate the compiler
 * does not verify.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class WriteMstMainteKenTekiyo
	{
		public static readonly Type TYPE_MST_MST_KEN_TEKIYO_LIST = typeof(UdtMstKenTekiyo);	// EXPLODE

		public const string PRM_MST_KEN_TEKIYO_LIST_TYPE = "UdtMstKenTekiyo";	// EXPLODE
	}
}
