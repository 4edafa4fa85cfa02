/*
 * Gathers thirteen separate record sequences into one object so they travel together as a single
 * result. None of the properties has an initializer, so any list the producer does not fill reads
 * as null rather than as an empty sequence.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsBukenInitializeInf
    {
        public IEnumerable<UdtReadKamokuListRet> KamokuList { get; set; }
        public IEnumerable<UdtReadSaimokuListRet> SaimokuList { get; set; }
        public IEnumerable<UdtReadYotoListRet> YotoList { get; set; }
        public IEnumerable<UdtReadSekoListRet> SekoList { get; set; }
        public IEnumerable<UdtYakanKbnB> YakanKbnList { get; set; }
        public IEnumerable<UdtMstKigakuTaishogaiB> KingakuTaishogaiList { get; set; }
        public IEnumerable<UdtKaisoHasuB> KaisoHasuList { get; set; }
        /// <summary>
        /// HasuKbnDetailList and HasuKbnList keep UdtMstHasuKbnDetail and UdtMstHasuKbn records in
        /// two independent sequences; the same pair of types appears in WsHasuInfoRet and
        /// WsGenkaShukeiT.
        /// </summary>
        public IEnumerable<UdtMstHasuKbnDetail> HasuKbnDetailList { get; set; }
        public IEnumerable<UdtMstRomuTankaB> RomuTankaList { get; set; }
        /// <summary>
        /// BukenSeteiDetail uses the same element type as WsBukenSeteiData.BukenSeteiDetail and
        /// WsImportData.CompassBukenSeteiDetail.
        /// </summary>
        public IEnumerable<UdtIOBukenSeteiDetail> BukenSeteiDetail { get; set; }
        public IEnumerable<UdtMstBui> BuiList { get; set; }
        public IEnumerable<UdtReadShumokuListRet> ShumokuList { get; set; }
        public IEnumerable<UdtMstHasuKbn> HasuKbnList { get; set; }
    }
}
