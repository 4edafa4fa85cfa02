/*
 * Constants for one stored-procedure call: an input parameter name that equals the simple name of
 * its type, the matching Type object, and a separate output type.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_KHN_Bukenno_In_Project
    /// </summary>
    public static class ReadBukenNoInProject
    {
        /// <summary>
        /// プロジェクト物件No
        /// </summary>
        public const string PRM_PROJECT_BUKEN_NO_PRM_TYPE = "UdtProjectBukenNoPrm";

        /// <summary>
        /// 型 プロジェクト物件No
        /// </summary>
        public static readonly Type TYPE_PROJECT_BUKEN_NO_PRM = typeof(UdtProjectBukenNoPrm);
        /// <summary>
        /// Output type, which differs from the UdtProjectBukenNoPrm input type above.
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtKeyBukenUchiwakePrm);
    }
}
