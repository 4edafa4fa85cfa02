/*
 * Defines six numbered slots, 0 to 5, each with a Type field and three parameter-name strings: a
 * BUKEN_NO name, a list-type name and a MOTO_TEI_KBN name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
	public static class ReadHikakuList
	{
		/// <summary>
		/// The six fields differ only in name; each typeof returns the same Type object, so
		/// comparing any two of them with == gives true.
		/// </summary>
		public static readonly Type TYPE_UCHIWAKE_NO_LIST0 = typeof(UdtReadUchiwakeTreeRet);	// EXPLODE_x0
		public static readonly Type TYPE_UCHIWAKE_NO_LIST1 = typeof(UdtReadUchiwakeTreeRet); // EXPLODE_x1
		public static readonly Type TYPE_UCHIWAKE_NO_LIST2 = typeof(UdtReadUchiwakeTreeRet); // EXPLODE_x2
		public static readonly Type TYPE_UCHIWAKE_NO_LIST3 = typeof(UdtReadUchiwakeTreeRet); // EXPLODE_x3
		public static readonly Type TYPE_UCHIWAKE_NO_LIST4 = typeof(UdtReadUchiwakeTreeRet); // EXPLODE_x4
		public static readonly Type TYPE_UCHIWAKE_NO_LIST5 = typeof(UdtReadUchiwakeTreeRet); // EXPLODE_x5

		/// <summary>
		/// Slot 0 values carry no suffix, while slots 1 to 5 append "_n"; for example slot 3 yields
		/// "BUKEN_NO_3", "UdtReadUchiwakeTreeRet_3" and "MOTO_TEI_KBN_3". The same value pattern
		/// covers all three strings of every slot.
		/// </summary>
		public const string PRM_BUKEN_NO0_INT = "BUKEN_NO";
		public const string PRM_UCHIWAKE_NO_LIST0_TYPE = "UdtReadUchiwakeTreeRet"; // EXPLODE_x0
		public const string PRM_MOTO_TEI_KBN0_INT = "MOTO_TEI_KBN";
		public const string PRM_BUKEN_NO1_INT = "BUKEN_NO_1";
		public const string PRM_UCHIWAKE_NO_LIST1_TYPE = "UdtReadUchiwakeTreeRet_1"; // EXPLODE_x1
		public const string PRM_MOTO_TEI_KBN1_INT = "MOTO_TEI_KBN_1";
		public const string PRM_BUKEN_NO2_INT = "BUKEN_NO_2";
		public const string PRM_UCHIWAKE_NO_LIST2_TYPE = "UdtReadUchiwakeTreeRet_2"; // EXPLODE_x2
		public const string PRM_MOTO_TEI_KBN2_INT = "MOTO_TEI_KBN_2";
		public const string PRM_BUKEN_NO3_INT = "BUKEN_NO_3";
		public const string PRM_UCHIWAKE_NO_LIST3_TYPE = "UdtReadUchiwakeTreeRet_3"; // EXPLODE_x3
		public const string PRM_MOTO_TEI_KBN3_INT = "MOTO_TEI_KBN_3";
		public const string PRM_BUKEN_NO4_INT = "BUKEN_NO_4";
		public const string PRM_UCHIWAKE_NO_LIST4_TYPE = "UdtReadUchiwakeTreeRet_4"; // EXPLODE_x4
		public const string PRM_MOTO_TEI_KBN4_INT = "MOTO_TEI_KBN_4";
		public const string PRM_BUKEN_NO5_INT = "BUKEN_NO_5";
		public const string PRM_UCHIWAKE_NO_LIST5_TYPE = "UdtReadUchiwakeTreeRet_5"; // EXPLODE_x5
		public const string PRM_MOTO_TEI_KBN5_INT = "MOTO_TEI_KBN_5";
	}
}
