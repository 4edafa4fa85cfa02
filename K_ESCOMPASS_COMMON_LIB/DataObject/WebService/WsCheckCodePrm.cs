/*
 * Pairs one UdtIOUchiwakeInf with a sequence of UdtReadUchiwakeTreeRet rows; uchiwakeInf starts
 * lower-case and UchiwakeHani does not, so name-based mapping must match each spelling exactly.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsCheckCodePrm
    {
        public UdtIOUchiwakeInf uchiwakeInf { get; set; }
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeHani { get; set; }
    }
}
