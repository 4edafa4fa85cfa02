/*
 * Provides the output Type and the "SEDAI_NO" parameter name; const means callers embed the value
 * at compile time.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadMstMainteKenTekiyoList
	{
		public static readonly Type OUTPUT_TYPE = typeof(UdtMstKenTekiyo);	// EXPLODE

		public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
	}
}
