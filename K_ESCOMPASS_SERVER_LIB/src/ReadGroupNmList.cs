using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// Takes a category number list and a generation number, and maps results to a record type from
    /// the SYMETEC common library.
    /// </summary>
    public static class ReadGroupNmList
    {
        /// <summary> PRM_CATEGORY_NO_LIST </summary>
        public const string PRM_CATEGORY_NO_LIST = "CATEGORY_NO_LIST";
        /// <summary> PRM_TEI_KAKERITSU_SEDAI_NO </summary>
        public const string PRM_TEI_KAKERITSU_SEDAI_NO = "TEI_KAKERITSU_SEDAI_NO";
        /// <summary> TYPE_HANYO_NAME_RET </summary>
        public static readonly Type TYPE_HANYO_NAME_RET = typeof(SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet);
    }
}
