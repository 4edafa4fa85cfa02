/*
 * Names three parameters, SEARCH_LOGIN_ID, GAMEN_ID and GAMEN_MODE_KBN, and sets the result Type
 * to UdtIOColumnPatternHeader, a class ResetColumnPattern and WriteColumnPattern take as a
 * parameter Type.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadColumnPatternHeader
    {
        #region パラメータ名称
        public const string PRM_SEARCH_LOGIN_ID_VARCHAR = "SEARCH_LOGIN_ID";
        public const string PRM_GAMEN_ID_VARCHAR = "GAMEN_ID";
        public const string PRM_GAMEN_MODE_KBN_INT = "GAMEN_MODE_KBN";
        #endregion

        #region 戻り値の型
        /// <summary>
        /// 戻り値の型(UdtIOColumnPatternHeader)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtIOColumnPatternHeader);
        #endregion
    }
}
