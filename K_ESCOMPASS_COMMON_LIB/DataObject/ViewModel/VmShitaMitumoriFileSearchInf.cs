/*
 * Holds the ints bukenNo and motoTeiKbn with two tree sequences: uchiwakeTree of
 * UdtReadUchiwakeTreeRet rows and KamokubetsuTree of UdtKamokubetsuMeisaiTreeRet rows.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public class VmShitaMitumoriFileSearchInf
    {
        public int? bukenNo { get; set; }
        public IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeTree { get; set; }
        public int? motoTeiKbn { get; set; }
        public IEnumerable<UdtKamokubetsuMeisaiTreeRet> KamokubetsuTree { get; set; }
    }
}
