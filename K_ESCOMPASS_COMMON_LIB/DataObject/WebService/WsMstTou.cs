/*
 * Pairs BukenNo with a sequence of UdtMstTouPrm records. Both members are null until a caller sets
 * them.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMstTou
    {
        public int? BukenNo { get; set; }
        public IEnumerable<UdtMstTouPrm> MstTouList { get; set; }
    }
}
