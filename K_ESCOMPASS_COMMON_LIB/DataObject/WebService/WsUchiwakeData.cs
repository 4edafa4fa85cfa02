using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsUchiwakeData
    {
        public IEnumerable<UdtUchiwakeMeisaiBaisu> OyaBaisuList { get; set; }
        public IEnumerable<UdtIOUchiwakeInf> OyaUchiwakeList { get; set; }
        public IEnumerable<UdtIOUchiwakeDetail> OyaUchiwakeDetailList { get; set; }
        public IEnumerable<UdtIOUchiwakeInf> UchiwakeList { get; set; }
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> UchiwakeKaiList { get; set; }
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> UchiwakeRomuFlgList { get; set; }
        public IEnumerable<UdtGroupSimulation> GroupSimulationList { get; set; }
    }
}
