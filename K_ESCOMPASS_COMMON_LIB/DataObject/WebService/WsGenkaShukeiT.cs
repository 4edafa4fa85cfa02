/*
 * Carries a nullable BukenNo, three nullable integers and four record sequences in one object.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsGenkaShukeiT
    {
        public int? BukenNo { get; set; }
        public int? InMotoTeiKbn { get; set; }
        public int? OutMotoTeiKbn { get; set; }
        public int? ShukeiKey { get; set; }
        /// <summary>
        /// GenkaShukeiDataList holds UdtIOGenkaShukei and GenkaShukeiList holds
        /// UdtIOSimulationGenkashukeiT, so the similar names refer to different element types.
        /// </summary>
        public IEnumerable<UdtIOGenkaShukei> GenkaShukeiDataList { get; set; }
        public IEnumerable<UdtMstHasuKbnDetail> HasuKbnDetailList { get; set; }
        /// <summary>
        /// HasuKubnList holds the UdtMstHasuKbn type that WsHasuInfoRet names HasuKbnList.
        /// </summary>
        public IEnumerable<UdtMstHasuKbn> HasuKubnList { get; set; }
        public IEnumerable<UdtIOSimulationGenkashukeiT> GenkaShukeiList { get; set; }
    }
}
