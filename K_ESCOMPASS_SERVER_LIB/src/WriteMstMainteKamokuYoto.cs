/*
 * Follows the layout of WriteMstMainteKamokuSeko, with UdtMstKamokuYoto in place of
 * UdtMstKamokuSeko: SEDAI_NO and two class-name parameters, each given by a PrmName constant and
 * an equal PRM_ constant, plus a Type for each named class.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteKamokuYoto
    {
        /// <summary>SetParam で使うパラメータ名称</summary>
        public static class PrmName
        {
            public const string SEDAI_NO = "SEDAI_NO";
            public const string UdtShumokuKamokuSaimokuPrm = "UdtShumokuKamokuSaimokuPrm";
            /// <summary>
            /// Equals PRM_MST_KAMOKU_YOTO_LIST_TYPE and TYPE_MST_MST_KAMOKU_YOTO_LIST.Name.
            /// </summary>
            public const string UdtMstKamokuYoto = "UdtMstKamokuYoto";
        }
        #region パラメータ名称
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        public const string PRM_MST_KAMOKU_YOTO_LIST_TYPE = "UdtMstKamokuYoto";
        public const string PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE = "UdtShumokuKamokuSaimokuPrm";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtShumokuKamokuSaimokuPrm)
        /// </summary>
        public static readonly Type TYPE_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_LIST = typeof(UdtShumokuKamokuSaimokuPrm);
        /// <summary>
        /// パラメータタイプ(UdtMstKamokuYoto)
        /// </summary>
        public static readonly Type TYPE_MST_MST_KAMOKU_YOTO_LIST = typeof(UdtMstKamokuYoto);
        #endregion
    }
}
