/*
 * Holds the parameter-name strings and the result Type for one operation, as members of a static
 * class, which the language never lets anyone instantiate. Each const value is copied into calling
 * assemblies when they compile, so a changed string reaches a caller only after that caller is
 * rebuilt; OUTPUT_TYPE, a static readonly field, is read at run time instead.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class BukenCopy
    {
        #region パラメータ名称
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        public const string PRM_DATA_COPY_MODE_KBN_INT = "DATA_COPY_MODE_KBN";
        public const string PRM_MASTER_COPY_MODE_KBN_INT = "MASTER_COPY_MODE_KBN";
        public const string PRM_SEDAI_KANRI_NO_INT = "SEDAI_KANRI_NO";
        public const string PRM_MITSUMORICODE_TXT_NVARCHAR = "MITSUMORICODE_TXT";
        /// <summary>
        /// The constant name says NAME_1, but the value callers receive is BUKEN_NM1.
        /// </summary>
        public const string PRM_BUKEN_NAME_1_NVARCHAR = "BUKEN_NM1";
        public const string PRM_BUKEN_NAME_2_NVARCHAR = "BUKEN_NM2";
        public const string PRM_PROJECT_NO_INT = "PROJECT_NO";
        public const string PRM_RIREKI_MODE_KBN_INT = "RIREKI_MODE_KBN";
        public const string PRM_IO_PROJECT_BUKEN_INF = "UdtIOProjectBukenInf";
        public const string PRM_BK_NM_SAVE_AS_FLG = "BK_NM_SAVE_AS_FLG";
        public const string PRM_OPTION_CD = "OPTION_CD";
        public const string PRM_EDABAN_FLG_OPCD6 = "EDABAN_FLG";
        #endregion

        #region 戻り値の型
        /// <summary>
        /// 戻り値の型(UdtUchiwakeHaitaRet)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(IEnumerable<UdtUchiwakeHaitaRet>);
        #endregion
    }
}
