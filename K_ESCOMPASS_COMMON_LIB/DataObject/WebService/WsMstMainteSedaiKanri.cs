/*
 * Pairs a sequence of UdtMstSedaiKanri records with a sequence of their detail records. Both are
 * null until assigned.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMstMainteSedaiKanri
    {
        public IEnumerable<UdtMstSedaiKanri> MstSedaiKanriList { get; set; }
        public IEnumerable<UdtMstSedaiKanriDetail> MstSedaiKanriDetailList { get; set; }
    }
}
