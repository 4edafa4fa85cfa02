/*
 * Holds the settings of one request: nullable numbers and modes, a code string, two name strings,
 * a sequence of UdtIOProjectBukenInf and nullable flags.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsCreateBukenCodeShukei
    {
        public int? BukenNo { get; set; }
        public int? DataCopyMode { get; set; }
        public int? MstCopyMode { get; set; }
        public int? SedaiNo { get; set; }
        public string BukenCode { get; set; }
        /// <summary>
        /// BukenName1 and BukenName2 are separate strings, and this type places no length or
        /// content limit on either.
        /// </summary>
        public string BukenName1 { get; set; }
        public string BukenName2 { get; set; }
        public int? ProjectNo { get; set; }
        public int? RirekiMode { get; set; }
        /// <summary>
        /// SelectInf is the only sequence in the class and stays null unless the caller assigns it.
        /// </summary>
        public IEnumerable<UdtIOProjectBukenInf> SelectInf { get; set; }
        public bool? BkNmSaveAsFlg { get; set; }
        public int? OptionCd { get; set; }
        public bool? AutoNumberingEdabanFlg { get; set; }
        public int? UserCdNo { get; set; }
    }
}
