/*
 * Bundles two input sequences with a set of option values into one parameter object. Every scalar
 * member is nullable, so each flag can be true, false or left unset, and a receiver must choose
 * how to treat null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsChangeSuryoIkatsuPrm
    {
        public IEnumerable<UdtChangeWarikakePrm> UdtChangeWarikakePrmList { get; set; }
        public IEnumerable<UdtChangeAllMitsumoriSuTaniPrm> UdtChangeAllMitsumoriSuTaniPrmList { get; set; }
        /// <summary>
        /// MarumeKbn and MarumeShosuKetaKbn are independent nullable integers; this type neither
        /// ties one to the other nor limits their range.
        /// </summary>
        public int? MarumeKbn { get; set; }
        public int? MarumeShosuKetaKbn { get; set; }
        /// <summary>
        /// TaniCopyFlg and TankaCopyFlg are separate bool? flags, so either can be set while the
        /// other stays null.
        /// </summary>
        public bool? TaniCopyFlg { get; set; }
        public bool? TankaCopyFlg { get; set; }
        public bool? MitorokuTaniTaishoFlg { get; set; }
        public int? WarikakeShoriKbn { get; set; }
        public bool? KetasuSeiriFlg { get; set; }
    }
}
