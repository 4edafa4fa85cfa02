/*
 * Combines one UdtDatateikyoPrm, a sequence of UdtReadUchiwakeTreeRet, a sequence of
 * UdtHanyoNameRet from SYMETEC_COMMON_LIB, and two nullable integers.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsDatateikyoPrm
    {
        public UdtDatateikyoPrm DataTeikyoInfo { get; set; }
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeList { get; set; }
        public IEnumerable<UdtHanyoNameRet> MotoTeiKbnList { get; set; }
        public int? KamokubetsuMode { get; set; }
        public int? Option_Cd { get; set; }
    }
}
