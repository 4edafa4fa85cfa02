/*
 * Names SEDAI_NO and two class-name parameters, UdtMstIshikiSeigyo and UdtShumokuKamokuSaimokuPrm,
 * and declares a Type for the second only.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class WriteMstMainteIshikiSeigyo
    {
        #region パラメータ名称
        public const string PRM_SEDAI_NO_INT = "SEDAI_NO";
        /// <summary>
        /// Its value is the simple name of ReadMstMainteIshikiSeigyoList's result Type.
        /// </summary>
        public const string PRM_MST_ISHIKI_SEIGYO_LIST_TYPE = "UdtMstIshikiSeigyo";
        public const string PRM_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_TYPE = "UdtShumokuKamokuSaimokuPrm";
        #endregion

        #region パラメータタイプ
        /// <summary>
        /// パラメータタイプ(UdtShumokuKamokuSaimokuPrm)
        /// </summary>
        public static readonly Type TYPE_MST_SHUMOKU_KAMOKU_SAIMOKU_KYE_LIST = typeof(UdtShumokuKamokuSaimokuPrm);
        #endregion
    }
}
