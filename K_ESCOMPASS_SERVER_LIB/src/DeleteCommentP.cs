/*
 * Names one parameter, BUKEN_NO, and sets the result Type to a single UdtDeleteCountRet rather
 * than a sequence.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class DeleteCommentP
    {
        #region パラメータ名称
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        #endregion

        #region 戻り値の型
        /// <summary>
        /// 戻り値の型(UdtDeleteCountRet)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtDeleteCountRet);
        #endregion
    }
}
