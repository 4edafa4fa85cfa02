/*
 * Static constants: a supplier code parameter name, and a list parameter name paired with the
 * UdtSekoJisekiTatemono type.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_SERVER_LIB.Constant.Procedure
{
    /// <summary>
    /// Its const strings are baked into callers at compile time; the Type field is read at runtime.
    /// </summary>
    public static class ReadMstTatemonoSekoJiseki
    {
        /// <summary>
        /// 発注先CDのパラメータ
        /// </summary>
        public const string PRM_HACHUSAKI_CD_PRM = "HACHUSAKI_CD";

        /// <summary>
        /// 施工実績リストのDataクラスのパラメータ名
        /// </summary>
        public const string PRM_READ_MST_TATEMONO_SEKO_JISEKI_LIST_TYPE = "UdtSekoJisekiTatemono";

        /// <summary>
        /// 施工実績リストのDataクラスのパラメータのタイプ
        /// </summary>
        public static readonly Type TYPE_READ_MST_TATEMONO_SEKO_JISEKI_LIST = typeof(UdtSekoJisekiTatemono);
    }
}
