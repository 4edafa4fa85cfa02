/*
 * Carries the lists returned together for BukenNo-based setup, with no logic. Each of the seven
 * sequences stays null until assigned.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMitsumoriInitializeInf
    {
        public IEnumerable<UdtMstTani> TaniList { get; set; }
        public IEnumerable<UdtMstMeishoBunrui> MeishoBunruiList { get; set; }
        public IEnumerable<UdtMstChotatsuBunrui> ChotatsuBunruiList { get; set; }
        public IEnumerable<UdtMstTeiKakeritsu> TeiKakeritsuList { get; set; }
        public IEnumerable<UdtMstHasuKbn> HasuKbnList { get; set; }
        /// <summary>
        /// BukenInf is typed as a sequence, not a single UdtBukenInf, so a reader has to take an
        /// element from it.
        /// </summary>
        public IEnumerable<UdtBukenInf> BukenInf { get; set; }
        public IEnumerable<UdtIOBukenSetei> BukenSetei { get; set; }
    }
}
