/*
 * Holds four UdtIO Uchiwake sequences: inf, detail, keihi and romu. Each is null until assigned,
 * and the class has no logic.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsUchiwakeInitRet
    {
        public IEnumerable<UdtIOUchiwakeInf> UchiwakeInfList { get; set; }
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetailList { get; set; }
        public IEnumerable<UdtIOUchiwakeKeihiInf> UchiwakeKeihiList { get; set; }
        public IEnumerable<UdtIOUchiwakeRomuInf> UchiwakeRomuList { get; set; }
    }
}
