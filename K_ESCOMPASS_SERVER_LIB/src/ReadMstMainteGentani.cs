using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// Takes a property number, a generation number and a UdtMstGentani list; output rows map to
    /// that same record type.
    /// </summary>
    public static class ReadMstMainteGentani
    {
        /// <summary> PRM_BUKEN_NO_INT </summary>
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        /// <summary> PRM_TEI_KAKERITSU_SEDAI_NO_INT </summary>
        public const string PRM_TEI_KAKERITSU_SEDAI_NO_INT = "TEI_KAKERITSU_SEDAI_NO";
        /// <summary> PRM_MST_GENTANI </summary>
        public const string PRM_MST_GENTANI = "UdtMstGentani";
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstGentani);
    }
}
