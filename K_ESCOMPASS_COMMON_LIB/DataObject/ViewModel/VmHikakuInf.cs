/*
 * Six numbered slots, 0 to 5, each made of a BukenNo, a sequence of UdtReadUchiwakeTreeRet rows
 * and a MotoTeiKbn, laid out as separate properties rather than an array. Code that handles every
 * slot has to name all eighteen properties, and a slot whose BukenNo is null still has its own
 * list and MotoTeiKbn. Adding a seventh slot means adding three properties with the next suffix.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmHikakuInf
    {
        public int? BukenNo0 { get; set; }
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeNoList0 { get; set; }
        public int? MotoTeiKbn0 { get; set; }
        public int? BukenNo1 { get; set; }
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeNoList1 { get; set; }
        public int? MotoTeiKbn1 { get; set; }
        public int? BukenNo2 { get; set; }
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeNoList2 { get; set; }
        public int? MotoTeiKbn2 { get; set; }
        public int? BukenNo3 { get; set; }
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeNoList3 { get; set; }
        public int? MotoTeiKbn3 { get; set; }
        public int? BukenNo4 { get; set; }
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeNoList4 { get; set; }
        public int? MotoTeiKbn4 { get; set; }
        public int? BukenNo5 { get; set; }
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeNoList5 { get; set; }
        public int? MotoTeiKbn5 { get; set; }
    }
}
