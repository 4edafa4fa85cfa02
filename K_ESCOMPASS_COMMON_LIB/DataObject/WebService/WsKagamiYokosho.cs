/*
 * Carries one project record, one UdtMstKagami, one UdtDatJoken and three sequences of yoko and
 * joken detail rows.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsKagamiYokosho
    {
        public UdtIOProjectBukenInf ioProjectBukenInf { get; set; }
        public UdtMstKagami mstKagami { get; set; }
        public IEnumerable<UdtMstYoko> mstYoko { get; set; }
        public IEnumerable<UdtMstYokoDetail> mstYokoDetail { get; set; }
        /// <summary>
        /// mstJoken and mstJokenDetail hold UdtDatJoken and UdtDatJokenDetail, unlike the UdtMst
        /// types behind the other mst members.
        /// </summary>
        public UdtDatJoken mstJoken { get; set; }
        public IEnumerable<UdtDatJokenDetail> mstJokenDetail { get; set; }
    }
}
