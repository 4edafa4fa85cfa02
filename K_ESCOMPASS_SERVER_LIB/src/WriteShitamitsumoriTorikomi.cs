/*
 * Holds five Types and twenty-two string constants. Each Type except OUTPUT_TYPE has a string
 * equal to its class name, and three of those strings are also repeated under a PARA_ name. The
 * remaining strings are parameter names, mostly declared twice.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class WriteShitamitsumoriTorikomi
	{
		public static readonly Type GYOSHA_INF_TYPE = typeof(UdtShitamitsumoriGyoshaInf);	// EXPLODE
		public static readonly Type IO_SHITA_MITSUMORI_TYPE = typeof(UdtIOShitaMitsumori);	// EXPLODE
		public static readonly Type IO_KAMOKUBETSU_SHITA_MITSUMORI_TYPE = typeof(UdtIOKamokubetsuShitaMitsumori);	// EXPLODE
		public static readonly Type KAMOKUBETSU_GYOSHA_INF_TYPE = typeof(UdtKamokubetsuShitamitsumoriGyoshaInf);	// EXPLODE
		/// <summary>
		/// Unlike the four Type fields above it, OUTPUT_TYPE has no EXPLODE marker and no string
		/// counterpart.
		/// </summary>
		public static readonly Type OUTPUT_TYPE = typeof(UdtShitamitsumoriFileTorikomiRet);

		public const string MOTO_TEI_KBN = "MOTO_TEI_KBN";
		public const string GYOSHA_INF = "UdtShitamitsumoriGyoshaInf";	// EXPLODE
		public const string IO_SHITA_MITSUMORI = "UdtIOShitaMitsumori";	// EXPLODE
		/// <summary>
		/// Each PRM_ name here has a PARA_ twin holding the same value, such as PRM_MODE_KBN_INT
		/// and PARA_MODE_KBN, both "MODE_KBN"; MOTO_TEI_KBN has no twin.
		/// </summary>
		public const string PRM_MODE_KBN_INT = "MODE_KBN";
		public const string PRM_GYOSHA_ADD_ROW_COLOR_INT = "GYOSHA_ADD_ROW_COLOR";
		public const string PRM_HOUTEI_FUKURIHI_ROW_COLOR_INT = "HOUTEI_FUKURIHI_ROW_COLOR";
		public const string PRM_KEIHI_KANREN_ROW_COLOR_INT = "KEIHI_KANREN_ROW_COLOR";
		public const string PRM_TORIKOMI_FILE_BETSU_BUKEN_FLG_BIT = "TORIKOMI_FILE_BETSU_BUKEN_FLG";
		public const string PRM_HIKAKU_MOTOTEI_KBN_INT = "HIKAKU_MOTOTEI_KBN";
		public const string PRM_KAMOKUBETSU_FLG_BIT = "KAMOKUBETSU_FLG";
		public const string IO_KAMOKUBETSU_SHITA_MITSUMORI = "UdtIOKamokubetsuShitaMitsumori";	// EXPLODE
		public const string KAMOKUBETSU_GYOSHA_INF = "UdtKamokubetsuShitamitsumoriGyoshaInf";	// EXPLODE
		/// <summary>
		/// The PARA_ block is in alphabetical order rather than the PRM_ order above, so match the
		/// pairs by value, not by position; a changed value must be edited in both literals.
		/// </summary>
		public const string PARA_GYOSHA_ADD_ROW_COLOR = "GYOSHA_ADD_ROW_COLOR";
		public const string PARA_HIKAKU_MOTOTEI_KBN = "HIKAKU_MOTOTEI_KBN";
		public const string PARA_HOUTEI_FUKURIHI_ROW_COLOR = "HOUTEI_FUKURIHI_ROW_COLOR";
		public const string PARA_KAMOKUBETSU_FLG = "KAMOKUBETSU_FLG";
		public const string PARA_KEIHI_KANREN_ROW_COLOR = "KEIHI_KANREN_ROW_COLOR";
		public const string PARA_MODE_KBN = "MODE_KBN";
		public const string PARA_TORIKOMI_FILE_BETSU_BUKEN_FLG = "TORIKOMI_FILE_BETSU_BUKEN_FLG";
		public const string PARA_UdtIOKamokubetsuShitaMitsumori = "UdtIOKamokubetsuShitaMitsumori";
		public const string PARA_UdtIOShitaMitsumori = "UdtIOShitaMitsumori";
		public const string PARA_UdtShitamitsumoriGyoshaInf = "UdtShitamitsumoriGyoshaInf";
	}
}
