/*
 * Gathers two input sequences and fourteen scalar settings into one parameter object. Every
 * integer and bool member is nullable and every string defaults to null, so an instance built with
 * no assignments carries no settings at all.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsChangeTankaIkatsuPrm
    {
        public IEnumerable<UdtChangeWarikakePrm> UdtChangeWarikakePrmList { get; set; }
        public IEnumerable<UdtShumokuKamokuSaimokuPrm> UdtShumokuKamokuSaimokuPrmList { get; set; }
        public int? TAISHO_JOUKEN { get; set; }
        public bool? KIJUN_TN_SANSHO_FLG { get; set; }
        public bool? MOTO_MARUME_FLG { get; set; }
        public bool? KIN_UCHI_KBN_JOUKEN_FLG { get; set; }
        /// <summary>
        /// The four shiwake strings form two numbered pairs, one for UCHIWAKE and one for MEISAI,
        /// with no length or content rule in this type.
        /// </summary>
        public string UCHIWAKE_SHIWAKE_1 { get; set; }
        public string UCHIWAKE_SHIWAKE_2 { get; set; }
        public string MEISAI_SHIWAKE_1 { get; set; }
        public string MEISAI_SHIWAKE_2 { get; set; }
        public string HasuChoseiCode { get; set; }
        public bool? SuryoCopyFlg { get; set; }
        /// <summary>
        /// TaniCopyFlg and WarikakeShoriKbn share their names and types with members of
        /// WsChangeSuryoIkatsuPrm, which also takes a sequence of UdtChangeWarikakePrm.
        /// </summary>
        public bool? TaniCopyFlg { get; set; }
        public int? WarikakeShoriKbn { get; set; }
        public bool? ChangeHasuDefaultFlg { get; set; }
        public int? ModeKbn { get; set; }
    }
}
