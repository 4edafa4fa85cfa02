using System;
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// SP_CMN_Shiten_Mitsumoriki_Chk
    /// </summary>
    public static class CheckShitenMitsumoriki
    {
        /// <summary>
        /// プロジェクトNo
        /// </summary>
        public const string PRM_PROJECT_NO_INT = "PROJECT_NO";

        /// <summary>
        /// 支店コード
        /// </summary>
        public const string PRM_SHITEN_CD_CHAR = "SHITEN_CD";

        /// <summary>
        /// 見積区分
        /// </summary>
        public const string PRM_MITSUMORIKI_KBN_INT = "MITSUMORIKI_KBN";

        /// <summary>
        /// 【Option】帳票区分コード
        /// </summary>
        public const string PRM_OPTION_CD = "OPTION_CD";

        /// <summary>
        /// 物件情報
        /// </summary>
        public static readonly Type OUTPUT_TYPE = typeof(IEnumerable<UdtIOProjectBukenInf>);
    }
}
