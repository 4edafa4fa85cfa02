/*
 * Pairs the parameter name "MASTER_KBN" with the Type UdtMstSedai; the constant's name says
 * MST_KBN while its value spells out MASTER_KBN.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteSedaiList
    {
        /// <summary> PRM_MST_KBN_INT </summary>
        public const string PRM_MST_KBN_INT = "MASTER_KBN";
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstSedai);
    }
}
