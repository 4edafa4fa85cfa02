/*
 * Carries line data in one object: line rows with their detail, tekiyo, ishiki and kohi rows, Oya
 * uchiwake rows, judgement lists, several other sequences and a nullable IsMeisaiShutokuUnfinished
 * flag. Five sequences start as empty arrays and the rest start as null, so a reader needs to
 * null-check only the latter.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 明細データ: the line lists start empty, so that lines of other kinds can be appended to them
    /// </summary>
    public class WsMeisaiData
    {
        public IEnumerable<UdtUchiwakeMeisaiBaisu> OyaBaisuList { get; set; }
        /// <summary>
        /// IsMeisaiShutokuUnfinished is bool?, so null, false and true are three distinct states.
        /// </summary>
        public bool? IsMeisaiShutokuUnfinished { get; set; }
        /// <summary>
        /// Each new instance gets its own zero-length array: new WsMeisaiData().MeisaiList.Count()
        /// is 0, while OyaUchiwakeList is null. An array cannot grow, so adding lines means
        /// assigning a new sequence, such as MeisaiList.Concat(more).
        /// </summary>
        public IEnumerable<UdtIOMeisaiInf> MeisaiList { get; set; } = new UdtIOMeisaiInf[0];
        public IEnumerable<UdtIOUchiwakeInf> OyaUchiwakeList { get; set; }
        public IEnumerable<UdtIOUchiwakeDetail> OyaUchiwakeDetailList { get; set; }
        public IEnumerable<UdtIOUchiwakeKeihiInf> OyaUchiwakeKeihiList { get; set; }
        /// <summary>
        /// Assigning null, directly or through a deserializer, replaces the empty default, so these
        /// lists are empty only until something overwrites them.
        /// </summary>
        public IEnumerable<UdtIOIshikiDetail> IshikiDetailList { get; set; } = new UdtIOIshikiDetail[0];
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetailList { get; set; } = new UdtIOMeisaiDetail[0];
        public IEnumerable<UdtIOMeisaiTekiyo> MeisaiTekiyoList { get; set; } = new UdtIOMeisaiTekiyo[0];
        /// <summary>
        /// OyaUchiwakeKaiList and MeisaiKaiList share the element type UdtUchiwakemeisaiKaiJugde;
        /// which list an entry sits in is the only thing here that tells them apart.
        /// </summary>
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> OyaUchiwakeKaiList { get; set; }
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> MeisaiKaiList { get; set; }
        public IEnumerable<UdtIOKohiDetail> KohiDetailList { get; set; } = new UdtIOKohiDetail[0];
        public IEnumerable<UdtShitamitsumoriGyoshaInf> ShitaMitsumoriGyoshaList { get; set; }
        public IEnumerable<UdtGroupSimulation> GroupSimulationList { get; set; }
        public IEnumerable<UdtIOMeisaiDALRIVOBiko> MeisaiDALRIVOBikoList { get; set; }
        public IEnumerable<UdtReadGaibuMeisaiDetailListRet> GaibuMeisaiDetailList { get; set; }
    }
}
