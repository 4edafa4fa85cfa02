/*
 * Names SEDAI_NO and two class-name parameters twice over, in the nested PrmName class and in the
 * PRM_ constants, with each pair holding equal strings. Two Type fields give the classes those
 * names refer to.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteKamokuSeko
    {
        /// <summary>SetParam で使うパラメータ名称</summary>
        public static class PrmName
        {
            public const string SEDAI_NO = "SEDAI_NO";
            /// <summary>
            /// Named after the class it names; the value equals
            /// TYPE_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_LIST.Name and
            /// PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE.
            /// </summary>
            public const string UdtShumokuKamokuSaimokuPrm = "UdtShumokuKamokuSaimokuPrm";
            /// <summary>
            /// Same string as PRM_MST_KAMOKU_SEKO_LIST_TYPE and as the simple name of
            /// ReadMstMainteKamokuSekoList's result Type.
            /// </summary>
            public const string UdtMstKamokuSeko = "UdtMstKamokuSeko";
        }
        #region パラメータ名称
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        public const string PRM_MST_KAMOKU_SEKO_LIST_TYPE = "UdtMstKamokuSeko";
        public const string PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE = "UdtShumokuKamokuSaimokuPrm";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtShumokuKamokuSaimokuPrm)
        /// </summary>
        public static readonly Type TYPE_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_LIST = typeof(UdtShumokuKamokuSaimokuPrm);
        /// <summary>
        /// パラメータタイプ(UdtMstKamokuSeko)
        /// </summary>
        public static readonly Type TYPE_MST_MST_KAMOKU_SEKO_LIST = typeof(UdtMstKamokuSeko);
        #endregion
    }
}
