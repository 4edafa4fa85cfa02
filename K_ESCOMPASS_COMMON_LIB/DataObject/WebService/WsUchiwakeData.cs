/*
 * Bundles twelve sequences of Oya and current Uchiwake records, Kai judgments, group simulation,
 * detail, tekiyo, keihi, romu and biko records in one object with no logic. Each is null until
 * assigned.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsUchiwakeData
    {
        /// <summary>
        /// OyaUchiwakeList and UchiwakeList share UdtIOUchiwakeInf, and the two detail lists share
        /// UdtIOUchiwakeDetail, so the compiler will not catch a swap between them.
        /// </summary>
        public IEnumerable<UdtUchiwakeMeisaiBaisu> OyaBaisuList { get; set; }
        public IEnumerable<UdtIOUchiwakeInf> OyaUchiwakeList { get; set; }
        public IEnumerable<UdtIOUchiwakeDetail> OyaUchiwakeDetailList { get; set; }
        public IEnumerable<UdtIOUchiwakeInf> UchiwakeList { get; set; }
        /// <summary>
        /// UchiwakeKaiList and UchiwakeRomuFlgList have the same element type, so only the member
        /// name tells them apart.
        /// </summary>
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> UchiwakeKaiList { get; set; }
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> UchiwakeRomuFlgList { get; set; }
        public IEnumerable<UdtGroupSimulation> GroupSimulationList { get; set; }
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetailList { get; set; }
        public IEnumerable<UdtIOUchiwakeTekiyo> UchiwakeTekiyoList { get; set; }
        public IEnumerable<UdtIOUchiwakeKeihiInf> UchiwakeKeihiList { get; set; }
        public IEnumerable<UdtIOUchiwakeRomuInf> UchiwakeRomuList { get; set; }
        public IEnumerable<UdtIOUchiwakeDALRIVOBiko> UchiwakeDALRIVOBikoList { get; set; }
    }
}
