/*
 * Pairs the parameter name "KAISHA_NO" with the Type UdtMstMojiNinshiki; the write class for this
 * type repeats "KAISHA_NO" as its own constant.
 */
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteMojiNinshikiList
    {
        /// <summary> PRM_KAISHA_NO_INT </summary>
        public const string PRM_KAISHA_NO_INT = "KAISHA_NO";
        /// <summary> OUTPUT_TYPE </summary>
        public static readonly Type OUTPUT_TYPE = typeof(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstMojiNinshiki);
    }
}
