/*
 * Names one parameter, MASTER_KBN, and a result Type of UdtSedaiKanriRet, the same result Type
 * ReadShitenMitsumorikiSedaiKanri declares.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadSedaiKanriList
    {
        #region パラメータ名称
        public const string PRM_MASTER_KBN_INT = "MASTER_KBN";
        #endregion

        #region 戻り値の型
        /// <summary>
        /// 戻り値の型(UdtSedaiKanriRet)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtSedaiKanriRet);
        #endregion
    }
}
