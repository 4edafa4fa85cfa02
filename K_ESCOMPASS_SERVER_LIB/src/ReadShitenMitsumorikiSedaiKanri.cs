/*
 * Names SHITEN_CD and MITSUMORIKI_KBN, with a result Type of UdtSedaiKanriRet.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    public static class ReadShitenMitsumorikiSedaiKanri
    {
        #region パラメータ名称
        /// <summary>
        /// Same value as the SHITEN_CD constants in ReadHaitaUsersList and WriteHaitaUsersUnLock,
        /// though this constant is named CORD_CHAR.
        /// </summary>
        public const string PRM_SHITEN_CORD_CHAR = "SHITEN_CD";
        public const string PRM_MITSUMORIKI_KBN_INT = "MITSUMORIKI_KBN";
        #endregion

        #region 戻り値の型
        /// <summary>
        /// 戻り値の型(UdtSedaiKanriRet)
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(UdtSedaiKanriRet);
        #endregion
    }
}
