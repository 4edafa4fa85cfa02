/*
 * Names three parameters, FROM_PROJECT_LIST, TO_PROJECT_NO and UdtIOProjectBukenInf, with a result
 * Type of IEnumerable<UdtUchiwakeHaitaRet>; it differs from BukenMove only in the first name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ProjectMove
    {
        #region パラメータ名称
        public const string PRM_FROM_PROJECT_LIST_UDT = "FROM_PROJECT_LIST";
        public const string PRM_TO_PROJECT_NO_INT = "TO_PROJECT_NO";
        public const string PRM_IO_PROJECT_BUKEN_INF = "UdtIOProjectBukenInf";
        #endregion

        #region 戻り値の型
        /// <summary>
        /// 戻り値の型(UdtUchiwakeHaitaRet)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(IEnumerable<UdtUchiwakeHaitaRet>);
        #endregion
    }
}
