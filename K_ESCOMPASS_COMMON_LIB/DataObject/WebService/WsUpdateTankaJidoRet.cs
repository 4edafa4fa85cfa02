/*
 * Pairs a bool? IsResult with a sequence of UdtTankaJidoSetRet entries; a null IsResult is neither
 * true nor false.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsUpdateTankaJidoRet
    {
        public bool? IsResult { get; set; }
        public IEnumerable<UdtTankaJidoSetRet> UdtTankaJidoSetRet { get; set; }
    }
}
