/*
 * Gathers what one import call takes in a single object: a settings object, check-list entries,
 * the rows to import grouped by kind, lookup lists, a target, overwrite settings and a raw byte
 * array. It mixes types from UserDataType and ViewModel. Its three flags are plain bool, so they
 * read false unless set, unlike the nullable flags in most other classes here.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public class WsImportData
    {
        /// <summary>
        /// TorikomiSeteiPrm, CompassTorikomisaki and BukenSetei are single objects; the Torikomi
        /// and Compass members ending in a row type are sequences.
        /// </summary>
        public UdtDataTorikomiSeteiPrm TorikomiSeteiPrm { get; set; }
        public IEnumerable<VmCheckList> TorikomiCheckList { get; set; }
        public IEnumerable<UdtDataTorikomiKagami> TorikomiKagami { get; set; }
        public IEnumerable<UdtDataTorikomiUchiwakeDetail> TorikomiUchiwakeDetail { get; set; }
        public IEnumerable<UdtDataTorikomiUchiwakeTekiyo> TorikomiUchiwakeTekiyo { get; set; }
        public IEnumerable<UdtDataTorikomiUchiwakeDalrivoBiko> TorikomiUchiwakeDalrivoBiko { get; set; }
        public IEnumerable<UdtDataTorikomiMeisaiDetail> TorikomiMeisaiDetail { get; set; }
        public IEnumerable<UdtDataTorikomiMeisaiTekiyo> TorikomiMeisaiTekiyo { get; set; }
        public IEnumerable<UdtDataTorikomiMeisaiDalrivoBiko> TorikomiMeisaiDalrivoBiko { get; set; }
        public IEnumerable<UdtNaigaiKbn> CompassNaigaiList { get; set; }
        public IEnumerable<UdtShiageKbn> CompassShiageList { get; set; }
        public IEnumerable<UdtIOBukenSeteiDetail> CompassBukenSeteiDetail { get; set; }
        public VmCompassTorikomisaki CompassTorikomisaki { get; set; }
        public IEnumerable<UdtUwagakiSeteiPrm> UwagakiseteiPrm { get; set; }
        public UdtBukenSetei BukenSetei { get; set; }
        public bool FlgBcsKamokuSet { get; set; }
        public bool FlgExcelTorikomiKaiso { get; set; }
        public bool FlgReCalc { get; set; }
        /// <summary>
        /// UchiwakeMeisai is a raw byte array whose layout this type does not define; it is null
        /// until assigned.
        /// </summary>
        public byte[] UchiwakeMeisai { get; set; }
    }
}
