/*
 * Holds project and option numbers, three UdtSearchBukenPrm records, a bool? switch and an int?
 * load mode, with no logic. Unset members are null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsSearchProjectBuken
    {
        public int? ProjectNo { get; set; }
        public int? OptionCode { get; set; }
        public int? YokyuKbn { get; set; }
        /// <summary>
        /// BukenJiTantosha, BukenNarrow and BukenSearch share one type, so nothing stops them from
        /// being mixed up at assignment.
        /// </summary>
        public UdtSearchBukenPrm BukenJiTantosha { get; set; }
        public UdtSearchBukenPrm BukenNarrow { get; set; }
        public UdtSearchBukenPrm BukenSearch { get; set; }
        public bool? SearchFlg { get; set; }
        public int? BukenLoadMode { get; set; }
    }
}
