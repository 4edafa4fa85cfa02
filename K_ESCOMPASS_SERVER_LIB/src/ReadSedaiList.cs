/*
 * Names one parameter, MASTER_KBN, and a result Type of UdtSedaiRet; ReadSedaiListSaishin declares
 * exactly the same two members.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadSedaiList
    {
        #region パラメータ名称
        public const string PRM_MASTER_KBN_INT = "MASTER_KBN";
        #endregion

        #region 戻り値の型
        /// <summary>
        /// 戻り値の型(UdtSedaiRet)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtSedaiRet);
        #endregion
    }
}
