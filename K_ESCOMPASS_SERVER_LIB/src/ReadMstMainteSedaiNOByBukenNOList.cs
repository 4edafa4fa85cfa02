/*
 * Names one parameter, BUKEN_NO, and a result Type of UdtMstSedaiKanriDetail, unlike
 * ReadSedaiKanriList, whose result Type is UdtSedaiKanriRet.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadMstMainteSedaiNOByBukenNOList
    {
        #region パラメータ名称
        public const string PRM_BUKEN_NO_INT = "BUKEN_NO";
        #endregion

        #region 戻り値の型
        /// <summary>
        /// 戻り値の型(UdtMstSedaiKanriDetail)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtMstSedaiKanriDetail);
        #endregion
    }
}
