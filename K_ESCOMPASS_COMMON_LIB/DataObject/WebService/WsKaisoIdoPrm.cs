/*
 * Carries a target pair, a nullable long IdosakiUchiwakeNo and a nullable int IdosakiBukenNo, plus
 * three sequences of records.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsKaisoIdoPrm
    {
        public long? IdosakiUchiwakeNo { get; set; }
        public int? IdosakiBukenNo { get; set; }
        /// <summary>
        /// UchiwakeInfList and UchiwakeDetailList use the same types that WsCanMoveUchiwakeRet
        /// returns, and UchiwakeDispNoList matches WsCopyUchiwakeMeisai.UchiwakeDispNo.
        /// </summary>
        public IEnumerable<UdtIOUchiwakeInf> UchiwakeInfList { get; set; }
        public IEnumerable<UdtUchiwakeDispNo> UchiwakeDispNoList { get; set; }
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetailList { get; set; }
    }
}
