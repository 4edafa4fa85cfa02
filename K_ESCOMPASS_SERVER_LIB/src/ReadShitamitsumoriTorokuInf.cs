/*
 * Holds one Type and two string constants whose values are identical and equal to that Type's
 * class name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadShitamitsumoriTorokuInf
	{
		public static readonly Type GYOSHA_INF_TYPE = typeof(UdtShitamitsumoriGyoshaInf);	// EXPLODE

		public const string GYOSHA_INF = "UdtShitamitsumoriGyoshaInf";	// EXPLODE
		public const string PARA_UdtShitamitsumoriGyoshaInf = "UdtShitamitsumoriGyoshaInf";
	}
}
