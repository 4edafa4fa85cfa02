using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsMeisaiData
    {
        public IEnumerable<UdtUchiwakeMeisaiBaisu> OyaBaisuList { get; set; }
        public bool? IsMeisaiShutokuUnfinished { get; set; }
        public IEnumerable<UdtIOMeisaiInf> MeisaiList { get; set; }
        public IEnumerable<UdtIOUchiwakeInf> OyaUchiwakeList { get; set; }
        public IEnumerable<UdtIOUchiwakeDetail> OyaUchiwakeDetailList { get; set; }
        public IEnumerable<UdtIOUchiwakeKeihiInf> OyaUchiwakeKeihiList { get; set; }
        public IEnumerable<UdtIOIshikiDetail> IshikiDetailList { get; set; }
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetailList { get; set; }
        public IEnumerable<UdtIOMeisaiTekiyo> MeisaiTekiyoList { get; set; }
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> OyaUchiwakeKaiList { get; set; }
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> MeisaiKaiList { get; set; }
        public IEnumerable<UdtIOKohiDetail> KohiDetailList { get; set; }
        public IEnumerable<UdtShitamitsumoriGyoshaInf> ShitaMitsumoriGyoshaList { get; set; }
        public IEnumerable<UdtGroupSimulation> GroupSimulationList { get; set; }
        public IEnumerable<UdtIOMeisaiDALRIVOBiko> MeisaiDALRIVOBikoList { get; set; }
        public IEnumerable<UdtReadGaibuMeisaiDetailListRet> GaibuMeisaiDetailList { get; set; }
    }
}
