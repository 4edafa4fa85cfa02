/*
 * Names three parameters, FROM_BUKEN_LIST, TO_PROJECT_NO and UdtIOProjectBukenInf, and declares a
 * result Type of IEnumerable<UdtUchiwakeHaitaRet>, the same result Type as BukenCopy and
 * ProjectMove.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class BukenMove
    {
        #region パラメータ名称
        public const string PRM_FROM_BUKEN_LIST_UDT = "FROM_BUKEN_LIST";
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
