/*
 * Collects the inputs of one copy request: a source number, four sequences, several nullable
 * counts and flags, and two WsWriteMitsumoriPrm objects. AfterWriteMitsumoriPrm and
 * WsWriteMitsumoriPrm have the same type but are independent properties, so filling one leaves the
 * other null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsCopyUchiwakeMeisai
    {
        /// <summary>
        /// SRC_COPY_KARI_MEISAI_NO is a nullable long, wider than the int BukenNo below.
        /// </summary>
        public long? SRC_COPY_KARI_MEISAI_NO { get; set; }
        public IEnumerable<UdtWriteMitsumoriRet> WsWriteMitsumoriRet { get; set; }
        public IEnumerable<UdtCopyUchiwakeMeisaiPrm> CopyUchiwakeMeisaiPrm { get; set; }
        public int? BukenNo { get; set; }
        public IEnumerable<UdtUchiwakeDispNo> UchiwakeDispNo { get; set; }
        public IEnumerable<UdtMeisaiDispNo> MeisaiDispNo { get; set; }
        /// <summary>
        /// KurikaishiSu is int?, so a receiver sees null, not zero, when no count is sent.
        /// </summary>
        public int? KurikaishiSu { get; set; }
        public bool? IsMinusCopy { get; set; }
        public int? panelCount { get; set; }
        public bool? uchiwakeFukusuFlg { get; set; }
        public WsWriteMitsumoriPrm AfterWriteMitsumoriPrm { get; set; }
        public WsWriteMitsumoriPrm WsWriteMitsumoriPrm { get; set; }
    }
}
