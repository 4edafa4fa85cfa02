/*
 * Carries one UdtIOProjectBukenInf, three nullable integers and two parameter sequences together;
 * this BukenInf is a UdtIOProjectBukenInf, not the UdtBukenInf that WsChangeKaisoKbnPrm holds
 * under the same name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsCharRecocReapplication
    {
        public UdtIOProjectBukenInf BukenInf { get; set; }
        public int? MeisaiGakushuKaishaNo { get; set; }
        public int? MojiNinshikiKaishaNo { get; set; }
        public int? CommentBubunIchiColor { get; set; }
        public IEnumerable<UdtUwagakiSeteiPrm> UwagakiParm { get; set; }
        public IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> MeisaiParm { get; set; }
    }
}
