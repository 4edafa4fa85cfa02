/*
 * Provides the output Type and seven parameter-name strings used to select GaibuTanka rows.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadMstMainteGaibuTankaList
	{
		public static readonly Type OUTPUT_TYPE = typeof(UdtMstGaibuTanka);	// EXPLODE

		public const string PRM_GAIBU_TANKA_KBN_INT = "GAIBU_TANKA_KBN";
		/// <summary>
		/// Each value is its member name with "PRM_" and the trailing type suffix removed; for
		/// example PRM_UNYO_YM_VARCHAR gives "UNYO_YM" and PRM_GAIBU_TANKA_KBN_INT gives
		/// "GAIBU_TANKA_KBN".
		/// </summary>
		public const string PRM_UNYO_YM_VARCHAR = "UNYO_YM";
		public const string PRM_TEIKYO_TOSHI_CODE_TXT_VARCHAR = "TEIKYO_TOSHI_CODE_TXT";
		public const string PRM_GAIBU_DAIBUNRUI_CODE_TXT_VARCHAR = "GAIBU_DAIBUNRUI_CODE_TXT";
		public const string PRM_GAIBU_CHUBUNRUI_CODE_TXT_VARCHAR = "GAIBU_CHUBUNRUI_CODE_TXT";
		public const string PRM_GAIBU_SHOBUNRUI_CODE_TXT_VARCHAR = "GAIBU_SHOBUNRUI_CODE_TXT";
		public const string PRM_GAIBU_SAIBUNRUI_CODE_TXT_VARCHAR = "GAIBU_SAIBUNRUI_CODE_TXT";
	}
}
