/*
 * Returns three separate sequences, UdtUchiwakemeisaiKaiJugde judgements plus UdtIOUchiwakeInf and
 * UdtIOUchiwakeDetail rows, each null when the producer does not fill it.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsCanMoveUchiwakeRet
    {
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> KaiJudge { get; set; }
        public IEnumerable<UdtIOUchiwakeInf> UchiwakeInfList { get; set; }
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetailList { get; set; }
    }
}
